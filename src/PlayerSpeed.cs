/*
 * Serializable pair of run and sprint speeds, used by the per-controller and goalkeeper speed
 * tables.
 */
using UnityEngine;

[System.Serializable]
public class PlayerSpeed
{

    public float runSpeed;
    public float sprintSpeed;

    public PlayerSpeed(float pRunSpeed, float pSprintSpeed)
    {
        runSpeed = pRunSpeed;
        sprintSpeed = pSprintSpeed;
    }

}
