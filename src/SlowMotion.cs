/*
 * Switches the game between normal speed and slow motion by setting Time.timeScale and
 * Time.fixedDeltaTime, with all state held in static fields. play starts slow motion once, until
 * stop ends it. slowMotionClick lets a tap flip between slow and normal speed while slow motion is
 * active, or start it after a shot. pause() restores normal speed and resume() applies the slow
 * scale.
 */
using UnityEngine;

public class SlowMotion
{
    public const float SlowMotionScale = 0.2f;
    public const float DefaultTimeScale = 1f;
    public const float DefaultFixedDeltaTime = 0.02f;

	public const int SlowMoRightZone = 5;
	public const int SlowMoLeftZone = 2;	
	
	public enum SlowMoState
    {
        Play,
        Pause,
        Stop
    }	

    private static SlowMoState currentState = SlowMoState.Stop;
    private static bool slowMotionActive = false;

	/// <summary>
	/// Fires only for a shot deep in the attacking end: zone 5 or above when playing right, zone 2
	/// or below when playing left. A right-playing player in zone 6 triggers it, while one in zone
	/// 4 gets false and no callback. It still returns true if slow motion was already active.
	/// </summary>
	public static bool TryPlayerShotSlowMotion(SsPlayer player, System.Action startCallback)
	{
		if (player.Team.PlayDirection == GameplayConstant.PlayDirectionRight && player.Zone >= SlowMoRightZone
			|| player.Team.PlayDirection == GameplayConstant.PlayDirectionLeft && player.Zone <= SlowMoLeftZone)
		{
			play(startCallback);
			return true;
		}
		else
		{
			return false;
		}
	}

    public static void play(System.Action startCallback)
    {
        // Repeated calls while active do nothing, and they skip the callback too.
        if (slowMotionActive)
            return;

        slowMotionActive = true;
        currentState = SlowMoState.Play;
        if (startCallback != null)
            startCallback();

        resume();
    }

    /// <summary>
    /// The shot flag is cleared even when slow motion is off, so a pending tap-started slow motion
    /// is dropped either way.
    /// </summary>
    public static void stop(System.Action endCallback)
    {
        PlayerConstant.PlayerHadShot = false;
        
		if (!slowMotionActive)
			return;

        currentState = SlowMoState.Stop;
        if (endCallback != null)
            endCallback();
        pause();

        slowMotionActive = false;
    }

    public static void slowMotionClick()
    {
        // Only trigger slow motion ON or OFF in SlowMotionMode.tap mode
		if (PreferenceManager.CurrentSlowMotionMode != SlowMotionMode.Tap)
			return;

        // Play goes to Pause at normal speed, and Pause goes back to Play at the slow scale.
        if (slowMotionActive)
        {
            if (currentState == SlowMoState.Play)
            {
                currentState = SlowMoState.Pause;
                pause();
            }
            else
            {
                currentState = SlowMoState.Play;
                resume();
            }
        }
		
		// A pending shot then calls play, which returns at once if slow motion is already active;
		// the flag is cleared in both cases.
		if (PlayerConstant.PlayerHadShot)
		{
			play(null);
			PlayerConstant.PlayerHadShot = false;
		}
    }

    public static void pause()
    {
        Time.timeScale = DefaultTimeScale;
        Time.fixedDeltaTime = DefaultFixedDeltaTime;
    }

    public static void resume()
    {
        Time.timeScale = SlowMotionScale;
        // The physics step is scaled by the same 0.2, 0.02 × 0.2 = 0.004, so physics still runs 50
        // steps per real second.
        Time.fixedDeltaTime = 0.004f;
    }

    public static bool IsSlowMotionActive
    {
        get
        {
            return slowMotionActive;
        }
    }
}
