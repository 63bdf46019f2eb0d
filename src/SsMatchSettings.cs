/// <summary>
/// The settings of the match being set up; the duration is in minutes.
/// </summary>
public class SsMatchSettings : Singleton<SsMatchSettings>
{
    public int matchDuration;
}
