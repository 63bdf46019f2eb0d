/*
 * Flips the saved sound preference on click and shows the line object whenever sound is off.
 */
using UnityEngine;

public class SoundButton : Singleton<TopPanel>
{
    public GameObject line;
    void Start()
    {
        setSoundButtonState();
    }

    public void OnSoundClicked()
    {
        PreferenceManager.IsSoundOn = !PreferenceManager.IsSoundOn;
        setSoundButtonState();
    }

    void setSoundButtonState()
    {
        line.SetActive(!PreferenceManager.IsSoundOn);
    }

}
