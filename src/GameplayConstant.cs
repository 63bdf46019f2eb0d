/*
 * Defines InputData, a key-and-power pair, and GameplayConstant, which holds shot fill time and
 * power limits, the two play-direction signs, two low-shot zone numbers and shared state: the
 * player's current input and a private game mode behind IsTraining.
 */
using UnityEngine;

[System.Serializable]
public class InputData
{
    public InputData(KeyPress pKey, float pPower)
    {
        keyPressed = pKey;
        power = pPower;
    }

    public KeyPress keyPressed;
    public float power;
}

public class GameplayConstant {   
	public const float ShotFillTime = .4f;
	
	public const float MinShotPower = 0.05f;
	public const float MaxShotPower = 1f;

	public const float PlayDirectionRight = 1f;
	public const float PlayDirectionLeft = -1f;

	public const int ShootLowRightDirection = 5;
	public const int ShootLowLeftDirection = 2;
	
	/// <summary>
	/// True only when the private currentGameMode equals TrainingFreeplay; that field starts at
	/// Match.
	/// </summary>
	public static bool IsTraining
	{
		get
		{
			return currentGameMode == GameMode.TrainingFreeplay;
		}
	}
	
	/// <summary>
	/// Starts as no key at zero power, and any code can replace it.
	/// </summary>
	public static InputData playerInputData = new InputData(KeyPress.None, 0);

	private static GameMode currentGameMode = GameMode.Match;
	
}
