/*
 * Holds the selectable match durations, weathers and difficulties and saves the chosen ones in
 * PlayerPrefs. Each setter takes an index into its array, as a settings cycle button reports it,
 * and stores the matching value.
 */
using UnityEngine;

public class MatchConstants : MonoBehaviour
{

    public static int[] DurationData = new int[] {2, 4, 6, 8, 10, 20,45};
	public static WeatherType[] WeatherData = new WeatherType[] {WeatherType.Sunny, WeatherType.Rain , WeatherType.Snow};
	public static MatchDifficulty[] DifficultyData = new MatchDifficulty[] 
	{ 
		MatchDifficulty.Easy , 
		MatchDifficulty.Medium, 
		MatchDifficulty.Hard,
		MatchDifficulty.Legendary
	};

    #region SETTINGS_PLAYREF_KEYS
    private const string DurationKey = "Key_Duration";
    private const string DifficultyKey = "Key_Difficulty";
	private const string WeatherKey = "Key_Weather";
	#endregion

    public static int Duration
    {
        get
        {
            // Stores the duration itself, not its index, so it defaults to 2 when nothing is
            // saved.
            return PlayerPrefs.GetInt(DurationKey, DurationData[0]);
        }

        set
        {
            PlayerPrefs.SetInt(DurationKey, value);
        }
    }

    public static MatchDifficulty Difficulty
    {
        get
        {
            // Enums are saved as their integer values, so reordering MatchDifficulty or
            // WeatherType members changes what saved numbers mean.
            return (MatchDifficulty)PlayerPrefs.GetInt(DifficultyKey, (int)MatchDifficulty.Easy);
        }

        set
        {
            PlayerPrefs.SetInt(DifficultyKey, (int)value);
        }
    }

    public static WeatherType Weather
    {
        get
        {
            return (WeatherType)PlayerPrefs.GetInt(WeatherKey, (int)WeatherType.Sunny);
        }

        set
        {
            PlayerPrefs.SetInt(WeatherKey, (int)value);
        }
    }

    /// <summary>
    /// index must lie within DurationData; for example, index 4 stores 10.
    /// </summary>
    public static void setMatchDuration(int index)
    {
        Duration = DurationData[index];
        // Also pushes the duration into the live match settings, which the weather and difficulty
        // setters do not do.
        SsMatchSettings.Instance.matchDuration = Duration;
    }

    public static void setMatchWeather(int index)
    {
        Weather = WeatherData[index];
    }

    public static void setMatchDifficulty(int index)
    {
        Difficulty = DifficultyData[index];
    }



}
