/*
 * Drives the game's menu, match and effect scripts through their scenes and checks what a player
 * would see or hear afterwards. Each test loads a scene with the base class helper, which already
 * runs one 0.25 s frame, so every timing assertion counts that frame too. The tests then tap, send
 * pointer events or call script methods, and move time on with frames of a stated length. Static
 * state such as MatchConstants, PreferenceManager, PlayerConstant and Time is read back directly.
 * The ad tests read the captured console log rather than any script field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One test a job, as the player and the rest of the game reach it.
/// </summary>
public class JobTests : SceneTest
{
    [Fact]
    public void SplashIgnoresEarlyTapsBlinksAndLoadsTheMenuThroughTheLoadingScreen()
    {
        // Records the name of every scene loaded during the test, in order, starting with the
        // splash scene itself.
        List<string> loaded = new List<string>();
        Action<Scene> record = scene => loaded.Add(scene.name);
        // The handler is removed in the finally block so that a failed assertion does not leave it
        // listening during later tests.
        SceneManager.sceneLoaded += record;
        try
        {
            // The load's own frame puts the clock at 0.25 s, so the tap below comes before the
            // splash accepts input.
            SsSplashScreen splash = Load<SsSplashScreen>("SplashScreen");
            Engine.Tap(splash.continueButton.gameObject);
            Engine.Frame(0.75f);
            // At 1.0 s in total only the splash has loaded, so the early tap changed nothing.
            Assert.Empty(loaded.Skip(1));
            Assert.True(splash.tapToContinueLabel.enabled);

            // At 1.25 s the label has blinked off, and one OnOffDelay later it is on again.
            Engine.Frame(0.25f);
            Assert.False(splash.tapToContinueLabel.enabled);
            Engine.Frame(splash.OnOffDelay);
            Assert.True(splash.tapToContinueLabel.enabled);

            // A tap after the blink loads the loading screen and then the menu within this single
            // call, with no extra frame.
            Engine.Tap(splash.continueButton.gameObject);
            Assert.Equal(new[] { "SplashScreen", "LoadingScreen", "MenuScene" }, loaded);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<SettingsPanel>());
        }
        finally
        {
            SceneManager.sceneLoaded -= record;
        }
    }

    [Fact]
    public void SettingsShowDefaultsStepWithWrapAroundAndSave()
    {
        // The base constructor clears PlayerPrefs, so these labels are the defaults.
        SettingsPanel settings = Load<SettingsPanel>("MenuScene");
        Assert.Equal("EASY", settings.difficulty.lblContent.text);
        Assert.Equal("2", settings.duration.lblContent.text);
        Assert.Equal("SUNNY", settings.weather.lblContent.text);

        Engine.Tap(settings.difficulty.btnRight);
        // Stepping left from duration "2" wraps around to "45".
        Engine.Tap(settings.duration.btnLeft);
        // Three right steps bring the weather back to SUNNY, so the weather list has three
        // entries.
        for (int i = 0; i < 3; i++)
            Engine.Tap(settings.weather.btnRight);

        Assert.Equal("MEDIUM", settings.difficulty.lblContent.text);
        // Each step is stored at once in MatchConstants, and the duration is also stored in
        // SsMatchSettings.Instance.
        Assert.Equal(MatchDifficulty.Medium, MatchConstants.Difficulty);
        Assert.Equal("45", settings.duration.lblContent.text);
        Assert.Equal(45, MatchConstants.Duration);
        Assert.Equal(45, SsMatchSettings.Instance.matchDuration);
        Assert.Equal("SUNNY", settings.weather.lblContent.text);
        Assert.Equal(WeatherType.Sunny, MatchConstants.Weather);
        // Stepping left from SUNNY wraps around to the last weather, Snow.
        Engine.Tap(settings.weather.btnLeft);
        Assert.Equal(WeatherType.Snow, MatchConstants.Weather);
    }

    [Fact]
    public void TeamSelectStepsWithWrapAroundAndShowsTheTeam()
    {
        TeamSelectPanel panel = Load<TeamSelectPanel>("MenuScene");
        List<int> chosen = new List<int>();
        // The callback receives each chosen team index, so the list records the order of the
        // steps.
        panel.init(chosen.Add);
        Material kit = Resources.Load<Material>("Kits/DisplayModel_0");

        Engine.Tap(panel.btnLeft);
        Assert.Equal("AFGHANISTAN", panel.lblTeamName.text);
        Assert.Equal(0.2f, panel.rating.localScale.x);
        Assert.Same(Resources.Load<Texture>("Kits/kit_1"), kit.mainTexture);
        Assert.Same(Resources.Load<Texture>("Kits/kit_1"), Resources.Load<Material>("Kits/DisplayModel_1").mainTexture);

        Engine.Tap(panel.btnRight);
        Assert.Equal("ALBANIA", panel.lblTeamName.text);
        Assert.Equal(0.7f, panel.rating.localScale.x);
        Assert.Same(Resources.Load<Texture>("Kits/kit_1"), kit.mainTexture);
        // Left from the start gave index 1, and right then gave index 0, each reported once.
        Assert.Equal(new[] { 1, 0 }, chosen);
    }

    [Fact]
    public void SoundToggleSavesAndCrossbarHitPlaysOnlyWithSoundOn()
    {
        SoundButton button = Load<SoundButton>("MenuScene");
        // Sound starts on because the preferences are cleared, so one tap turns it off and shows
        // the muted line.
        Engine.Tap(button.gameObject);
        Assert.False(PreferenceManager.IsSoundOn);
        Assert.True(button.line.activeSelf);

        SoundManager sound = Load<SoundManager>("MatchScene");
        sound.playCrossbarHit();
        // With sound off none of the crossbar sources plays, and with it on exactly one of them
        // does.
        Assert.DoesNotContain(sound.crossbarHit, s => s.isPlaying);

        PreferenceManager.IsSoundOn = true;
        sound.playCrossbarHit();
        Assert.Single(sound.crossbarHit, s => s.isPlaying);
    }

    [Fact]
    public void VersionLabelShowsTheApplicationVersion()
    {
        Assert.Equal("Version: " + Application.version, Load<TopPanel>("MenuScene").lblVersion.text);
    }

    [Fact]
    public void AdsShowWhatTheTableNamesAndARemoteUpdateReplacesIt()
    {
        // Captures the console output while the menu's AdManager starts up.
        string start = Log(() => Load<AdManager>("MenuScene"));
        // The text before the first "didCache" must end with the banner being hidden; if
        // "didCache" never appears, IndexOf gives -1 and Substring throws, which fails the test.
        Assert.EndsWith("AdMob: banner hidden", start.Substring(0, start.IndexOf("didCache")).Trim());

        // With the default table the menu placement shows nothing at all, so the log stays empty.
        Assert.Equal("", Log(() => AdManager.Instance.ShowAd(AdPlacement.Ad_Menu)));
        Assert.Contains("Chartboost: interstitial", Log(() => AdManager.Instance.ShowAd(AdPlacement.Ad_HalfTime)));
        Assert.Contains("Unity Ads: video", Log(() => AdManager.Instance.ShowAd(AdPlacement.Ad_MatchOver)));

        // After the remote value is set, ForceUpdate makes the menu placement show an AdMob
        // interstitial instead of nothing.
        RemoteSettings.Set("Ad_Menu", "AdmobInterstitial");
        RemoteSettings.ForceUpdate();
        Assert.Contains("AdMob: interstitial", Log(() => AdManager.Instance.ShowAd(AdPlacement.Ad_Menu)));
    }

    [Fact]
    public void ShotFromTheAttackingZoneSlowsTimeAndTapsToggleIt()
    {
        SsPlayer player = Load<SsPlayer>("MatchScene");
        // Zone 6 is past the right-direction edge of 5 that RuleTests checks, so the shot starts
        // slow motion.
        player.Zone = 6;
        Assert.True(SlowMotion.TryPlayerShotSlowMotion(player, null));
        Assert.Equal(0.2f, Time.timeScale);
        // The physics step scales with time: 0.02 s × 0.2 gives 0.004 s.
        Assert.Equal(0.004f, Time.fixedDeltaTime);

        // While slow motion is active, each tap toggles between normal speed and 0.2.
        SlowMotion.slowMotionClick();
        Assert.Equal(1f, Time.timeScale);
        SlowMotion.slowMotionClick();
        Assert.Equal(0.2f, Time.timeScale);

        PlayerConstant.PlayerHadShot = true;
        // stop restores both time values and clears the shot flag.
        SlowMotion.stop(null);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
        Assert.False(PlayerConstant.PlayerHadShot);

        PlayerConstant.PlayerHadShot = true;
        // With a shot recorded, a tap starts slow motion even while it is inactive; RuleTests
        // covers the tap without a shot.
        SlowMotion.slowMotionClick();
        Assert.True(SlowMotion.IsSlowMotionActive);
        Assert.Equal(0.2f, Time.timeScale);
        // Leaves normal time behind before the test ends.
        SlowMotion.stop(null);
    }

    [Fact]
    public void CameraShakePushesThePerspectiveCameraOffAndBringsItBack()
    {
        CameraShake shake = Load<CameraShake>("MatchScene");
        // Five frames of 1/64 s (about 0.078 s) move x more than one unit out while z stays put;
        // 600 more frames (about 9.4 s) bring x and y back to within two decimal places.
        Vector3 start = shake.transform.position;
        shake.shake(new Vector3(1f, 1f, 1f));
        Frames(5, 1f / 64f);
        Assert.True(shake.transform.position.x > start.x + 1f);
        Assert.Equal(start.z, shake.transform.position.z);

        Frames(600, 1f / 64f);
        Assert.Equal(start.x, shake.transform.position.x, 2);
        Assert.Equal(start.y, shake.transform.position.y, 2);
    }

    [Fact]
    public void CameraAspectIsFixedEveryFrame()
    {
        Camera cam = Load<Camera>("MatchScene");
        // The forced aspect is overwritten on the next frame with 1334/750, about 1.779.
        cam.aspect = 1f;
        Engine.Frame(0.25f);
        Assert.Equal(1334f / 750f, cam.aspect);
    }

    [Fact]
    public void GoalBannerSlidesInAndThenOutOneAfterAnother()
    {
        GoalCelebration goal = Load<GoalCelebration>("MatchScene");
        // The top banner starts at zero width and reaches full scale after three 0.25 s frames; by
        // then the back banner sits at x 0 and the strip is lowered to y -40 and tinted red.
        goal.playCelebration(Color.red);
        Assert.Equal(0f, goal.goalTop.rectTransform.localScale.x);
        Frames(3, 0.25f);
        Assert.Equal(1f, goal.goalTop.rectTransform.localScale.x);
        Assert.Equal(0f, goal.goalBack.rectTransform.anchoredPosition.x);
        Assert.Equal(-40f, goal.strip.rectTransform.anchoredPosition.y);
        Assert.Equal(Color.red, goal.strip.color);

        // Half a second after the end call, the top banner has reached x 1600 while the back
        // banner is still on its way and the strip has not yet moved.
        goal.endCelebration();
        Frames(2, 0.25f);
        Assert.Equal(1600f, goal.goalTop.rectTransform.anchoredPosition.x);
        Assert.True(goal.goalBack.rectTransform.anchoredPosition.x < 1600f);
        Assert.Equal(-40f, goal.strip.rectTransform.anchoredPosition.y);

        // One more second brings all three banners to x 1600 and back to y 0.
        Engine.Frame(1f);
        foreach (UnityEngine.UI.Graphic banner in new UnityEngine.UI.Graphic[] { goal.goalTop, goal.goalBack, goal.strip })
        {
            Assert.Equal(1600f, banner.rectTransform.anchoredPosition.x);
            Assert.Equal(0f, banner.rectTransform.anchoredPosition.y);
        }
    }

    [Fact]
    public void PowerBarShowsThePowerAndClearsASecondAfterTheFill()
    {
        PowerBar power = Load<PowerBar>("MatchScene");
        // Half power shows as a half-length bar in orange (255, 165, 0).
        power.OnFillBegin();
        power.setBarSize(0.5f);
        Assert.Equal(0.5f, power.bar.localScale.x);
        Assert.Equal(new Color(1f, 165f / 255f, 0f), power.img.color);

        // The bar still shows 0.75 s after the fill ends and is cleared at 1.0 s.
        power.OnFillEnd();
        Engine.Frame(0.75f);
        Assert.Equal(0.5f, power.bar.localScale.x);
        Engine.Frame(0.25f);
        Assert.Equal(0f, power.bar.localScale.x);
    }

    [Fact]
    public void WeatherShowsTheSavedOneOrOneAtRandom()
    {
        // Weather index 2 is Snow, the same entry the settings reach by stepping left from SUNNY.
        MatchConstants.setMatchWeather(2);
        WeatherHandler weather = Load<WeatherHandler>("MatchScene");
        Assert.Equal(new[] { "Snow" }, weather.weathers.Where(w => w.activeSelf).Select(w => w.name));

        // The scene is loaded by hand so that isRandom is already set when the first frame runs;
        // the Load helper would run that frame before the flag could be set.
        SceneManager.LoadScene("MatchScene");
        weather = UnityEngine.Object.FindObjectOfType<WeatherHandler>();
        weather.isRandom = true;
        Engine.Frame(0.25f);
        Assert.Single(weather.weathers, w => w.activeSelf);
    }

    [Fact]
    public void PaperConfettiTurnsOnAndOff()
    {
        FxCamera fx = Load<FxCamera>("MatchScene");
        // The emit flag follows the argument directly.
        fx.emitPaperFx(true);
        Assert.True(fx.paperFx.emit);
        fx.emitPaperFx(false);
        Assert.False(fx.paperFx.emit);
    }

    [Fact]
    public void HudShowsTheAttackOrTheDefenceButtons()
    {
        HudButtonIconSetter hud = Load<HudButtonIconSetter>("MatchScene");
        // Attack mode shows the attack set and hides the defence set, and false does the reverse;
        // each assertion samples one button of a set.
        hud.setAttackButtons(true);
        Assert.True(hud.attack.buttonC.activeSelf);
        Assert.False(hud.defence.buttonC.activeSelf);
        hud.setAttackButtons(false);
        Assert.False(hud.attack.buttonA.activeSelf);
        Assert.True(hud.defence.buttonB.activeSelf);
    }

    [Fact]
    public void ButtonsChangeColourAndScaleWhilePressed()
    {
        UIButtonAnimation button = Load<UIButtonAnimation>("MenuScene");
        // The colours switch as soon as the pointer goes down, with no frame in between, and
        // return on pointer up.
        Engine.Send<IPointerDownHandler>(button.gameObject, (h, e) => h.OnPointerDown(e));
        Assert.Equal(UIColorConstant.lblDownColor, button.buttonLabel.color);
        Assert.Equal(UIColorConstant.lblDownColor, button.iconImage.color);
        Assert.Equal(UIColorConstant.btnDownColor, button.buttonImage.color);
        Engine.Send<IPointerUpHandler>(button.gameObject, (h, e) => h.OnPointerUp(e));
        Assert.Equal(UIColorConstant.lblNormalColor, button.buttonLabel.color);
        Assert.Equal(UIColorConstant.btnNormalColor, button.buttonImage.color);

        // The button without a label grows to 1.1 scale within 0.25 s of a press, and leaving the
        // button undoes both scale and colour just as a release would.
        UIButtonNoLabelAnimation icon = UnityEngine.Object.FindObjectOfType<UIButtonNoLabelAnimation>();
        Engine.Send<IPointerDownHandler>(icon.gameObject, (h, e) => h.OnPointerDown(e));
        Engine.Frame(0.25f);
        Assert.Equal(1.1f, icon.transform.localScale.x, 5);
        Assert.Equal(UIColorConstant.btnNoLabelDownColor, icon.buttonImage.color);
        Engine.Send<IPointerExitHandler>(icon.gameObject, (h, e) => h.OnPointerExit(e));
        Engine.Frame(0.25f);
        Assert.Equal(1f, icon.transform.localScale.x, 5);
        Assert.Equal(UIColorConstant.btnNoLabelNormalColor, icon.buttonImage.color);
    }

    [Fact]
    public void CornerAngleLimitIsTheCurrentCornersRange()
    {
        // BottomRight maps to the range 280 to 350.
        PlayerConstant.currentCornerPosition = CornerPosition.BottomRight;
        AngleLimit limit = PlayerConstant.GetCornerAngleLimit();
        Assert.Equal(280f, limit.min);
        Assert.Equal(350f, limit.max);
    }
}
