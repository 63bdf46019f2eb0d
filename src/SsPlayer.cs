using UnityEngine;

/// <summary>
/// Zone is the pitch zone the player stands in, 0 to 7 along the pitch.
/// </summary>
public class SsPlayer : MonoBehaviour
{
    public SsTeam Team;
    public int Zone;
}

/// <summary>
/// PlayDirection is GameplayConstant.PlayDirectionRight or PlayDirectionLeft.
/// </summary>
public class SsTeam : MonoBehaviour
{
    public float PlayDirection;
}
