public enum AdPlacement
{
    Ad_Splash,
    Ad_Menu,
    Ad_TeamSelect,
    Ad_MatchStart,
    Ad_HalfTime,
    Ad_MatchOver,
    Ad_Pause
}

public enum AdToShow
{
    None,
    AdmobInterstitial,
    CBInterstitial,
    CBVideo,
    UnityVideo
}

/// <summary>
/// WeatherHandler's weathers array follows this order.
/// </summary>
public enum WeatherType
{
    Sunny,
    Rain,
    Snow
}

public enum MatchDifficulty
{
    Easy,
    Medium,
    Hard,
    Legendary
}

public enum KeyPress
{
    None
}

public enum GameMode
{
    Match,
    TrainingFreeplay
}

public enum ControlledBy
{
    Human,
    AiEasy,
    AiMedium,
    AiDifficult
}

public enum CornerPosition
{
    None,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
}

public enum SlowMotionMode
{
    Tap
}

public enum LookAheadY
{
    None
}

/// <summary>
/// Its integer value picks the user's display-model material.
/// </summary>
public enum TeamSelectUser
{
    User0,
    User1
}
