/*
 * Shakes the camera with a damped spring. shake adds a velocity impulse. While shouldShake is
 * true, each Update damps that velocity, pulls the offset back toward zero and places the
 * transform at the rest position plus the offset.
 */
using UnityEngine;


public class CameraShake : Singleton<CameraShake>
{
    private Transform _t;

    private Vector3 _velocity;
    private Vector3 _shakePosition;
    private Vector3 _camerPositionBeforeShake;
    public bool shouldShake;

    public float _drag = 0.05f;
    public float _elasticity = 0.05f;
    public float _powerX = 0.2f;
    public float _powerZ = 0.08f;

    void Start()
    {
        _t = transform;

    }

    void Update()
    {
        if (!shouldShake)
            return;


        // Scales by 60 so drag and elasticity act as per-frame fractions at 60 fps; at 30 fps dt
        // is 2, so each step counts double.
        float dt = Time.deltaTime * 60.0f;

        _velocity.x -= _velocity.x * _drag *dt;
        _velocity.y -= _velocity.y * _drag * dt;
        _velocity.z -= _velocity.z * _drag * dt;

        _velocity.x -= _shakePosition.x * _elasticity * dt;
        _velocity.y -= _shakePosition.y * _elasticity * dt;
        _velocity.z -= _shakePosition.z  * _elasticity * dt;

        _shakePosition.x += _velocity.x * dt;
        _shakePosition.y += _velocity.y  * dt;
        _shakePosition.z += _velocity.z * dt;
        
        _t.position = _camerPositionBeforeShake +  _shakePosition;
    }

    public void shake(Vector3 power)
    {
        // Subtracts the current offset so a shake started mid-shake keeps the same rest position
        // instead of drifting.
        _camerPositionBeforeShake = transform.position - _shakePosition;
        _velocity += power;
        // Zeroes y for an orthographic camera and z otherwise.
        if (SsMatchCamera.Instance.Cam.orthographic)
        {
            _velocity.y = 0;
        }
        else
        {
            _velocity.z = 0;
        }
        setShakeStatus(true);
    }

    public void setShakeStatus(bool flag)
    {
        shouldShake = flag;
    }
}
