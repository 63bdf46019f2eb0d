/*
 * On Start, fills the three cycle buttons with the text of the match option arrays and wires each
 * click back to MatchConstants. A button's index therefore maps directly to an entry of that same
 * array.
 */
using UnityEngine;

public class SettingsPanel : MonoBehaviour
{
    public CycleButton difficulty;
    public CycleButton duration;
    public CycleButton weather;
    void Start()
    {
        initButtons();
    }

    void initButtons()
    {
        difficulty.init("DIFFICULTY" , System.Array.ConvertAll<MatchDifficulty, string> (MatchConstants.DifficultyData , x=> x.ToString()) , val => { MatchConstants.setMatchDifficulty(val); });
        duration.init("DURATION",System.Array.ConvertAll<int, string>(MatchConstants.DurationData , x=>x.ToString()) , val => { MatchConstants.setMatchDuration(val); });
        weather.init("WEATHER",System.Array.ConvertAll<WeatherType, string>(MatchConstants.WeatherData , x=>x.ToString()) , val => { MatchConstants.setMatchWeather(val); });
    }



}
