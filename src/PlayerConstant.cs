/*
 * Static tuning values for player movement: run, sprint and turn speeds per controller type,
 * goalkeeper values, sprint bar timings and corner kick angle ranges. It also holds shared flags
 * such as the current corner position.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerConstant 
{

    /// <summary>
    /// Human and AiMedium take their sprint speed from SprintRefillSpeed, so changing that constant
    /// also changes how fast they sprint.
    /// </summary>
    public static Dictionary<ControlledBy, PlayerSpeed> SpeedStats = new Dictionary<ControlledBy, PlayerSpeed>()
    {
        { ControlledBy.Human , new PlayerSpeed (7.5f, SprintRefillSpeed)} ,
        { ControlledBy.AiEasy ,  new PlayerSpeed (7.5f, 9f ) },
        { ControlledBy.AiMedium ,  new PlayerSpeed (8f, SprintRefillSpeed ) },
        { ControlledBy.AiDifficult,  new PlayerSpeed (8.5f, 10.5f ) },
    };

    public static Dictionary<ControlledBy , float > TurnSpeed = new Dictionary<ControlledBy, float>()
    {
        { ControlledBy.Human , 270 },
        { ControlledBy.AiEasy , 250 },
        { ControlledBy.AiMedium , 270 },
        { ControlledBy.AiDifficult, 280},
    };

    public static PlayerSpeed GoalKeeperSpeed = new PlayerSpeed(7.5f, 9.5f);
    public const float GoalKeeperTurnSpeed = 540f;

    //Power Bar
    public const float SprintMaxTime = 1.25f;
    public const float SprintRefillDelayMax = 1f;
    public const float SprintRefillSpeed = 10f;
    public const float SprintAnimationScale = 1.25f;

    public const float MaxDiveUpSpeed = 4.75f;

    public static AngleLimit goalKeeperLeftLimit = new AngleLimit(45, 135);
    public static AngleLimit goalKeeperRightLimit = new AngleLimit(225, 315);

    /// <summary>
    /// Each range is 70 wide and sits in its own quarter of 0 to 360; for example, BottomLeft is 10
    /// to 80.
    /// </summary>
    static Dictionary<CornerPosition, AngleLimit> CornerAngleLimit = new Dictionary<CornerPosition, AngleLimit>()
    {
        { CornerPosition.TopLeft , new AngleLimit (100,170) },
        { CornerPosition.TopRight , new AngleLimit (190,260) },
        { CornerPosition.BottomLeft , new AngleLimit (10,80) },
        { CornerPosition.BottomRight , new AngleLimit (280,350) },
    };

    public static bool PlayerHadShot = false;

    public static CornerPosition currentCornerPosition = CornerPosition.None;

    public static AngleLimit GetCornerAngleLimit()
    {
        // Throws KeyNotFoundException while currentCornerPosition is still None, its initial
        // value, because None has no entry.
        return CornerAngleLimit[currentCornerPosition];
    }

    public const float GkCasualFollowBallDelay = 0.4f;

    public const float StartDiveAtOpponentDistance = 25f;

    public const float BicycleKickDelay = 0.1f;

    public const float HeaderDelay = 0.1f;

    public static bool PassLong = false;

    public const float AccelerationRate = 20f;
    public const float SlowDownRate = 15f;
    public const float StartSpeed = 3f;



}

/// <summary>
/// Plain min and max pair; the constructor does not check that min is below max.
/// </summary>
[System.Serializable]
public class AngleLimit
{
    public float min;
    public float max;


    public AngleLimit(float pMin, float pMax)
    {
        min = pMin;
        max = pMax;
    }
}
