/*
 * Reads and writes user settings through PlayerPrefs; sound and music are stored as 1 or 0 and
 * count as on when nothing is saved.
 */
using UnityEngine;

public class PreferenceManager
{

    #region SETTINGS_PLAYREF_KEYS
    private const string SlowMotionModeKey = "Key_SlowMotionMode";
    private const string SoundKey = "Key_Sound";
    private const string MusicKey = "Key_Music";
    #endregion


    public static SlowMotionMode CurrentSlowMotionMode
    {

        get

        {
           // No need to store in file , default Tap is fine
            return SlowMotionMode.Tap;
        }

        // The setter saves the mode, but the getter ignores it and returns Tap.
        set

        {
            PlayerPrefs.SetString(SlowMotionModeKey, value.ToString());
        }


    }

    public static bool IsSoundOn
    {
        get
        {
            // Any stored value other than 1 reads as off.
            return (PlayerPrefs.GetInt(SoundKey, 1) == 1);
        }

        set
        {
			PlayerPrefs.SetInt(SoundKey, value ? 1 : 0);
        }
    }

    public static bool IsMusicOn
    {
        get
        {
            return (PlayerPrefs.GetInt(MusicKey, 1) == 1);
        }

        set
        {
			PlayerPrefs.SetInt(MusicKey, value ? 1 : 0);
        }
    }

  
}
