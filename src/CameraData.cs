/*
 * Serializable camera settings (size, projection mode, position, offset, angle, corner-throw
 * look-ahead) that Unity can edit in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class CameraData
{
	public float size;
	public bool isOrthographic;
	public Vector3 position;
	public Vector3 offset;
	public Vector3 angle;
	public float cornerThrowLookAhead;
}
