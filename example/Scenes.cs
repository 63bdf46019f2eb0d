/*
 * Register maps four scene names to builders that SceneManager.LoadScene calls after unloading the
 * previous scene. Every component gets its own new GameObject unless a builder adds it to an
 * existing one, and AddComponent runs Awake at once, so Awake sees none of the fields a builder
 * sets afterwards. hud.attack, hud.defence, goal.tdGoalBack and goal.tdStrip are not created here.
 * They must be non-null when AddComponent returns, either from the class itself or from
 * AddComponent filling empty [Serializable] fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, as the editor would have saved them: each builder makes one scene's objects
/// and wires their fields and buttons. Register hands them to the SceneManager.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        SceneManager.Register("SplashScreen", SplashScreen);
        // Builds nothing, so loading it only clears the previous scene and raises sceneLoaded.
        SceneManager.Register("LoadingScreen", () => { });
        SceneManager.Register("MenuScene", MenuScene);
        SceneManager.Register("MatchScene", MatchScene);
    }

    /// <summary>
    /// Each call makes a separate object, so components added this way share no GetComponent
    /// lookups.
    /// </summary>
    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// The cast holds because every GameObject's transform is a RectTransform.
    /// </summary>
    static RectTransform Rect(string name)
    {
        return (RectTransform)new GameObject(name).transform;
    }

    /// <summary>
    /// Returns the GameObject rather than the Button, since Engine.Tap and the scripts' btnLeft and
    /// btnRight fields take objects.
    /// </summary>
    static GameObject Button(string name, System.Action onClick)
    {
        Button button = Add<Button>(name);
        button.onClick.AddListener(onClick);
        return button.gameObject;
    }

    public static void SplashScreen()
    {
        SsSplashScreen splash = Add<SsSplashScreen>("SplashScreen");
        splash.tapToContinueLabel = Add<Text>("TapToContinue");
        splash.continueButton = Add<Button>("Continue");
        // Wired after AddComponent, so the splash's Awake runs before the listener exists.
        splash.continueButton.onClick.AddListener(splash.OnContinue);
    }

    public static void MenuScene()
    {
        Add<TopPanel>("TopPanel").lblVersion = Add<Text>("Version");

        SoundButton sound = Add<SoundButton>("SoundButton");
        // A bare object whose activeSelf is the only state the sound button's off line has.
        sound.line = new GameObject("SoundOffLine");
        // The Button sits on the SoundButton's own object, so tapping that object clicks it.
        sound.gameObject.AddComponent<Button>().onClick.AddListener(sound.OnSoundClicked);

        SettingsPanel settings = Add<SettingsPanel>("SettingsPanel");
        settings.difficulty = Cycle("Difficulty");
        settings.duration = Cycle("Duration");
        settings.weather = Cycle("Weather");

        // The loop index is cast to TeamSelectUser, giving panels User0 and User1; TeamSelect0 is
        // created first and so is the one FindObjectOfType returns.
        for (int user = 0; user < 2; user++)
        {
            TeamSelectPanel team = Add<TeamSelectPanel>("TeamSelect" + user);
            team.selectUser = (TeamSelectUser)user;
            team.lblTeamName = Add<Text>("TeamName" + user);
            team.rating = Rect("Rating" + user);
            // The display model object carries both the controller and an Animator.
            team.model = Add<DisplayModelController>("DisplayModel" + user).gameObject;
            team.model.AddComponent<Animator>();
            team.btnLeft = Button("TeamLeft" + user, team.OnLeftClicked);
            team.btnRight = Button("TeamRight" + user, team.OnRightClicked);
        }

        // Nothing is wired on these two; scripts reach them through Instance.
        Add<SsMatchSettings>("MatchSettings");
        Add<AdManager>("AdManager");

        UIButtonAnimation play = Add<UIButtonAnimation>("PlayButton");
        // The Image shares the animation's object, while label and icon sit on objects of their
        // own.
        play.buttonImage = play.gameObject.AddComponent<Image>();
        play.buttonLabel = Add<Text>("PlayLabel");
        play.iconImage = Add<Image>("PlayIcon");
        Add<UIButtonNoLabelAnimation>("BackButton").buttonImage = Add<Image>("BackIcon");
    }

    static CycleButton Cycle(string name)
    {
        CycleButton cycle = Add<CycleButton>(name);
        cycle.lblHeading = Add<Text>(name + "Heading");
        cycle.lblContent = Add<Text>(name + "Content");
        // Each arrow's Button calls the cycle's handler directly.
        cycle.btnLeft = Button(name + "Left", cycle.OnLeftClicked);
        cycle.btnRight = Button(name + "Right", cycle.OnRightClicked);
        return cycle;
    }

    public static void MatchScene()
    {
        // This start, (0, 20, -30), is the position camera shake is measured from.
        Camera cam = Add<Camera>("MatchCamera");
        cam.transform.position = new Vector3(0f, 20f, -30f);
        cam.gameObject.AddComponent<SsMatchCamera>();
        cam.gameObject.AddComponent<CameraShake>();
        // All three share the Camera's object, so SsMatchCamera.Cam finds this Camera through
        // GetComponent.
        cam.gameObject.AddComponent<CameraAspectHandler>().cam = cam;

        FxCamera fx = Add<FxCamera>("FxCamera");
        fx.paperFx = fx.gameObject.AddComponent<EllipsoidParticleEmitter>();

        PowerBar power = Add<PowerBar>("PowerBar");
        power.bar = Rect("Bar");
        power.img = power.bar.gameObject.AddComponent<Image>();

        GoalCelebration goal = Add<GoalCelebration>("GoalCelebration");
        goal.goalTop = Add<Text>("GoalTop");
        goal.goalBack = Add<Text>("GoalBack");
        goal.strip = Add<Image>("Strip");
        // Back and strip start 1600 units to the left with tween-in targets at x 0, keeping their
        // y of 0 and -40.
        goal.goalBack.rectTransform.anchoredPosition = new Vector2(-1600f, 0f);
        goal.strip.rectTransform.anchoredPosition = new Vector2(-1600f, -40f);
        goal.tdGoalBack.tweenInPosition = new Vector3(0f, 0f, 0f);
        goal.tdStrip.tweenInPosition = new Vector3(0f, -40f, 0f);

        HudButtonIconSetter hud = Add<HudButtonIconSetter>("Hud");
        // Each set's three buttons are bare objects toggled only through SetActive.
        foreach (MobileButtonSet set in new[] { hud.attack, hud.defence })
        {
            set.buttonA = new GameObject("ButtonA");
            set.buttonB = new GameObject("ButtonB");
            set.buttonC = new GameObject("ButtonC");
        }

        WeatherHandler weather = Add<WeatherHandler>("Weather");
        // Order matches WeatherType: Sunny, Rain, Snow.
        weather.weathers = new[] { new GameObject("Sunny"), new GameObject("Rain"), new GameObject("Snow") };

        SoundManager sound = Add<SoundManager>("SoundManager");
        // Two sources for the crossbar sound, each on its own object.
        sound.crossbarHit = new[] { Add<AudioSource>("CrossbarHit0"), Add<AudioSource>("CrossbarHit1") };

        SsPlayer player = Add<SsPlayer>("Player");
        player.Team = Add<SsTeam>("Team");
        // The player's team is wired here because no other match object sets it.
        player.Team.PlayDirection = GameplayConstant.PlayDirectionRight;
    }
}
