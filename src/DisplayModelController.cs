/*
 * Component holding an Animator reference assigned in the editor; its Start does nothing.
 */
using UnityEngine;

public class DisplayModelController : MonoBehaviour {
	public Animator anim;     

	void Start () {
	}

}
