/*
 * Tuning constants for ball motion: speed multipliers, force caps split between zones 2 to 5 and
 * zones 0, 1, 6 and 7, dribble kick speed and minimum distance, a pass scale and goalkeeper caps,
 * plus four shared AngleLimit pairs for corners, stay-up and lob behaviour.
 */
using UnityEngine;

public class BallConstant : MonoBehaviour
{
    public const float MaxSpeedMilesPerHourMultiplier = 1.3f;
    public const float AverageSpeedMilesPerHourMultiplier = 1.3f;

    public const float MinForceMultiplier = 1.2f;

    public const float MaxForceZone2to5Multiplier = 39.0f;
    public const float MaxVerticalForceZone2to5 = 11.25f;

    public const float MaxForceZone01And67Multiplier = 43.0f;
    public const float MaxVerticalForceZone01And67 = 4.5f;

    public const float BallDribbleKickSpeed = 20f;
    public const float BallDribbleDistanceMin = .5f;

    public const float PassForceScale = 1.05f;

    public const float MaxForceGoalKeeper = 24f;
    public const float MaxVerticalForceGoalKeeper = 32f;

    /// <summary>
    /// These are static fields rather than const because C# allows const only for built-in types
    /// and strings, so any code can reassign them for every caller.
    /// </summary>
    public static AngleLimit cornerDistance = new AngleLimit(130f, 45f);

    public static AngleLimit stayUpMultiplier = new AngleLimit(2.25f, 3.5f);

    public static AngleLimit lobStayUpMultiplier = new AngleLimit(1.5f, 2.25f);

    public static AngleLimit lobDistance = new AngleLimit(5f, 25f);
}
