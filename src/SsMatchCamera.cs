using UnityEngine;

public class SsMatchCamera : Singleton<SsMatchCamera>
{
    /// <summary>
    /// The Camera on this object.
    /// </summary>
    public Camera Cam
    {
        get
        {
            return GetComponent<Camera>();
        }
    }
}
