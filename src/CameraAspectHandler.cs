/*
 * Forces the assigned camera to a fixed 1334:750 aspect ratio every frame, whatever the actual
 * screen shape.
 */
using UnityEngine;


public class CameraAspectHandler : MonoBehaviour {


    public Camera cam;

    public const float SCREEN_WIDTH = 1334f;
    public const float SCREEN_HEIGHT = 750f;

    void Start()
    {
    }

    void setAspect()
    {
       cam.aspect = SCREEN_WIDTH / SCREEN_HEIGHT;
    }

    
    void Update ()
    {
        setAspect();
    }
}
