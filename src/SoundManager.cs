/*
 * Plays audio clips only while the sound preference is on.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{

    public AudioSource[] crossbarHit;

    void Start()
    {

    }

    private void playSound(AudioSource sound)
    {
        if (sound != null)
        {
            if (!PreferenceManager.IsSoundOn)
            {
                return;
            }
            sound.Play();
        }

    }


    public void playCrossbarHit()
    {
        // Random.Range(0, 100) gives 0 to 99, so with 3 clips index 0 is picked 34 times in 100.
        playSound(crossbarHit[Random.Range(0, 100) % crossbarHit.Length]);
    }
}
