/*
 * Holds one shared, mutable camera look-ahead setting, starting at LookAheadY.None.
 */
using UnityEngine;

public class CameraConstant
{
	public static LookAheadY CurrentLookAhead = LookAheadY.None;
}
