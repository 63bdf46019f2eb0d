/*
 * Turns off every weather object, then turns on one: a random one when isRandom is set, otherwise
 * the saved weather.
 */
using UnityEngine;

public class WeatherHandler : MonoBehaviour
{
    public GameObject[] weathers;
    public bool isRandom = false;
    void Start()
    {
        setWeather();
    }

    void setWeather()
    {
        for (int i = 0; i < weathers.Length; i++)
        {
            weathers[i].SetActive(false);
        }

        if (isRandom)
        {
            weathers[Random.Range(0, 100) % weathers.Length].SetActive(true);
        }
        else
        {
            // Relies on weathers being ordered to match WeatherType's integer values.
            weathers[(int)MatchConstants.Weather].SetActive(true);
        }

		Debug.Log (MatchConstants.Weather);

    }
}
