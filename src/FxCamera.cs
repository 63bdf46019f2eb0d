/*
 * Singleton that turns the paper particle emitter's emission on or off through emitPaperFx.
 */
using UnityEngine;

public class FxCamera : Singleton<FxCamera> {
    public EllipsoidParticleEmitter paperFx;

	void Start () {
	}
	
	public void emitPaperFx(bool flag)
	{
        paperFx.emit = flag;
	}
}
