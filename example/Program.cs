/*
 * Plays one session of the game's scripts, printing what they give back; nothing runs on its own,
 * so each Engine.Frame advances scaled time, gives new behaviours Start and runs Update and due
 * timers, and each Tap or Send is the only input. It goes through the splash screen, then the
 * menu's settings, team select, sound, button animations and ad placements. It then loads the
 * match scene and works its weather, power bar, slow motion, sound, camera shake, goal banner, HUD
 * and corner limit. Objects are found with FindObjectOfType after the scene that builds them is
 * loaded. Loading the match scene destroys every menu object not kept by DontDestroyOnLoad, so the
 * menu checks must come first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using static System.Console;

// The host's part: loads the game's scenes and, frame by frame, does once what a player and the
// rest of the game would, printing what the scripts gave back.
Scenes.Register();
// Subscribed before the first load so the splash scene's own load is printed too; it stays for the
// run and prints every later load, including any the scripts start.
SceneManager.sceneLoaded += scene => WriteLine("scene loaded: " + scene.name);

SceneManager.LoadScene("SplashScreen");
// FindObjectOfType looks only at live, active objects, so this must follow LoadScene; the splash
// builder wires the button and label read below.
SsSplashScreen splash = Object.FindObjectOfType<SsSplashScreen>();
// The first frame gives the splash its Start and one Update before the first tap.
Engine.Frame(0.5f);
// A tap sends pointer down, up and click to the Continue object, whose Button calls OnContinue
// while interactable; the scene name printed next shows what this early tap did.
Engine.Tap(splash.continueButton.gameObject);
string blink = "a tap at 0.5s leaves the scene at " + SceneManager.GetActiveScene().name + "; label after each 0.5s:";
// Four 0.5s frames, 2s in all, sampling the label's enabled flag after each.
for (int i = 0; i < 4; i++)
{
    Engine.Frame(0.5f);
    blink += splash.tapToContinueLabel.enabled ? " on" : " off";
}
WriteLine("splash: " + blink + "; tapping now");
Engine.Tap(splash.continueButton.gameObject);

Engine.Frame(0.5f);
// TopPanel is built only by the menu scene's builder, so this lookup gives null, and lblVersion
// throws, unless the tap and the frame before have left the menu scene active.
WriteLine("version: " + Object.FindObjectOfType<TopPanel>().lblVersion.text);

SettingsPanel settings = Object.FindObjectOfType<SettingsPanel>();
// Kept in display order so both prints list difficulty, duration and weather the same way.
CycleButton[] cycles = { settings.difficulty, settings.duration, settings.weather };
WriteLine("settings shown: " + string.Join(" / ", cycles.Select(c => c.lblContent.text)));
// Each btnLeft and btnRight is the object Scenes.Button made, so a tap reaches its Button and,
// through it, the CycleButton's OnLeftClicked or OnRightClicked.
Engine.Tap(settings.difficulty.btnRight);
Engine.Tap(settings.difficulty.btnRight);
Engine.Tap(settings.duration.btnLeft);
Engine.Tap(settings.weather.btnRight);
WriteLine("settings after right, right / left (wraps) / right: " + string.Join(" / ", cycles.Select(c => c.lblContent.text))
    + "; saved " + MatchConstants.Difficulty + ", " + MatchConstants.Duration + " (match settings " + SsMatchSettings.Instance.matchDuration + "), " + MatchConstants.Weather);

TeamSelectPanel team = Object.FindObjectOfType<TeamSelectPanel>();
// The menu builds TeamSelect0 before TeamSelect1 and FindObjectOfType gives the first match in
// creation order, so this is user 0's panel; the callback only prints the index it receives.
team.init(index => WriteLine("team select: chose team " + index));
Engine.Tap(team.btnRight);
// Resources.Load keeps one instance per path, so this is the same material any script loading that
// path gets; with no such file it is null and mainTexture throws.
WriteLine("team select: " + team.lblTeamName.text + ", rating scale " + team.rating.localScale.x
    + ", kit " + Resources.Load<Material>("Kits/DisplayModel_0").mainTexture.name);

SoundButton sound = Object.FindObjectOfType<SoundButton>();
// The SoundButton's own object carries the Button that calls OnSoundClicked; the state is read
// after each of the two taps.
Engine.Tap(sound.gameObject);
string soundOff = "sound on " + PreferenceManager.IsSoundOn + ", off line shown " + sound.line.activeSelf;
Engine.Tap(sound.gameObject);
WriteLine("sound toggled: " + soundOff + "; toggled again: sound on " + PreferenceManager.IsSoundOn + ", off line shown " + sound.line.activeSelf);

UIButtonAnimation play = Object.FindObjectOfType<UIButtonAnimation>();
UIButtonNoLabelAnimation back = Object.FindObjectOfType<UIButtonNoLabelAnimation>();
// Unlike Tap, these sends deliver pointer down only, so no click happens; the 0.025s frame lets
// any tweens the press started advance that far before colours and scales are read.
Engine.Send<IPointerDownHandler>(play.gameObject, (h, e) => h.OnPointerDown(e));
Engine.Send<IPointerDownHandler>(back.gameObject, (h, e) => h.OnPointerDown(e));
Engine.Frame(0.025f);
WriteLine("buttons pressed: label " + play.buttonLabel.color + ", background " + play.buttonImage.color
    + ", punch scale " + play.transform.localScale + "; icon button " + back.buttonImage.color + ", scale " + back.transform.localScale);
// Half a second more lets those tweens finish before the release, and the frame after the release
// does the same for anything the release started.
Engine.Frame(0.5f);
Engine.Send<IPointerUpHandler>(play.gameObject, (h, e) => h.OnPointerUp(e));
Engine.Send<IPointerUpHandler>(back.gameObject, (h, e) => h.OnPointerUp(e));
Engine.Frame(0.5f);
WriteLine("buttons released: label " + play.buttonLabel.color + ", background " + play.buttonImage.color
    + ", scale " + play.transform.localScale + "; icon button " + back.buttonImage.color + ", scale " + back.transform.localScale);

// No frame passes between these calls, so only what ShowAd does at once is seen.
foreach (AdPlacement placement in new[] { AdPlacement.Ad_Menu, AdPlacement.Ad_HalfTime, AdPlacement.Ad_MatchOver })
{
    WriteLine("ads: show " + placement);
    AdManager.Instance.ShowAd(placement);
}
// Set only stores the value; ForceUpdate then raises Updated for whatever subscribed, so the last
// Ad_Menu call comes after any such handler has run.
RemoteSettings.Set("Ad_Menu", "AdmobInterstitial");
RemoteSettings.ForceUpdate();
WriteLine("ads: remote settings now give Ad_Menu AdmobInterstitial; show Ad_Menu");
AdManager.Instance.ShowAd(AdPlacement.Ad_Menu);

// Menu objects found above are destroyed here and compare equal to null afterwards; the frame
// after gives the match objects Start and Update.
SceneManager.LoadScene("MatchScene");
Engine.Frame(0.5f);
WeatherHandler weather = Object.FindObjectOfType<WeatherHandler>();
// The builder orders weathers Sunny, Rain, Snow, as WeatherType does; only those left active are
// printed.
WriteLine("weather active: " + string.Join(", ", weather.weathers.Where(w => w.activeSelf).Select(w => w.name)));

PowerBar power = PowerBar.Instance;
// For each size from 0.1 to 0.9 the bar's x scale and colour are printed.
foreach (float size in new[] { 0.1f, 0.3f, 0.5f, 0.9f })
{
    power.setBarSize(size);
    WriteLine("power bar " + size + ": scale " + power.bar.localScale.x + ", colour " + power.img.color);
}
// After the fill ends, two 0.5s frames sample the bar's x scale at 0.5s and 1s.
power.OnFillEnd();
Engine.Frame(0.5f);
string half = "power bar half a second after the fill: " + power.bar.localScale.x;
Engine.Frame(0.5f);
WriteLine(half + "; a second after: " + power.bar.localScale.x);

SsPlayer player = Object.FindObjectOfType<SsPlayer>();
// The builder's team plays right, so only the zone differs between the two tries; the second
// passes a callback that prints if slow motion starts.
player.Zone = 3;
bool fromZone3 = SlowMotion.TryPlayerShotSlowMotion(player, null);
player.Zone = 6;
bool fromZone6 = SlowMotion.TryPlayerShotSlowMotion(player, () => WriteLine("slow motion: started"));
WriteLine("slow motion: shot from zone 3 " + fromZone3 + ", from zone 6 " + fromZone6 + "; time scale " + Time.timeScale + ", physics step " + Time.fixedDeltaTime);
// Two taps in a row, each followed by a read of Time.timeScale, show what a tap does to slow
// motion that is running.
SlowMotion.slowMotionClick();
string tapped = "tap: " + Time.timeScale;
SlowMotion.slowMotionClick();
WriteLine("slow motion " + tapped + ", tap again: " + Time.timeScale);
SlowMotion.stop(() => WriteLine("slow motion: ended"));
WriteLine("slow motion stopped: time scale " + Time.timeScale + ", physics step " + Time.fixedDeltaTime);
PlayerConstant.PlayerHadShot = true;
SlowMotion.slowMotionClick();
WriteLine("slow motion: a tap after a shot starts it: " + SlowMotion.IsSlowMotionActive + ", time scale " + Time.timeScale);
// Engine.Frame multiplies each frame by Time.timeScale, so whatever scale remains here shapes the
// camera shake and goal banner frames below.
SlowMotion.stop(null);

SoundManager soundManager = SoundManager.Instance;
// Sound is switched by the preference alone; AudioSource.isPlaying is never cleared in this run,
// so the second count also holds any source the first call set playing.
PreferenceManager.IsSoundOn = false;
soundManager.playCrossbarHit();
string silent = "crossbar hit with sound off: playing " + soundManager.crossbarHit.Count(s => s.isPlaying);
PreferenceManager.IsSoundOn = true;
soundManager.playCrossbarHit();
WriteLine(silent + "; with sound on: playing " + soundManager.crossbarHit.Count(s => s.isPlaying));

Transform cameraTransform = SsMatchCamera.Instance.transform;
CameraShake.Instance.shake(new Vector3(1f, 1f, 1f));
string shook = "";
foreach (int frames in new[] { 5, 30, 600 })
{
    for (int i = 0; i < frames; i++)
        Engine.Frame(1f / 64f);
    shook += " " + cameraTransform.position;
}
WriteLine("camera shake from (0.00, 20.00, -30.00):" + shook);

GoalCelebration goal = GoalCelebration.Instance;
// Banner and confetti start together; the 0.25s and 0.5s frames read them 0.75s in.
goal.playCelebration(Color.red);
FxCamera.Instance.emitPaperFx(true);
Engine.Frame(0.25f);
Engine.Frame(0.5f);
WriteLine("goal banner played: top scale " + goal.goalTop.rectTransform.localScale + ", back " + goal.goalBack.rectTransform.anchoredPosition
    + ", strip " + goal.strip.rectTransform.anchoredPosition + " in " + goal.strip.color + "; confetti " + FxCamera.Instance.paperFx.emit);
// The ending is read 0.5s and 1.25s after endCelebration; the confetti is switched off just before
// the last read.
goal.endCelebration();
Engine.Frame(0.5f);
string leaving = "goal banner ending after 0.5s: top " + goal.goalTop.rectTransform.anchoredPosition + ", back " + goal.goalBack.rectTransform.anchoredPosition;
Engine.Frame(0.75f);
FxCamera.Instance.emitPaperFx(false);
WriteLine(leaving + "; after 1.25s: top " + goal.goalTop.rectTransform.anchoredPosition + ", back " + goal.goalBack.rectTransform.anchoredPosition
    + ", strip " + goal.strip.rectTransform.anchoredPosition + "; confetti " + FxCamera.Instance.paperFx.emit);

HudButtonIconSetter hud = Object.FindObjectOfType<HudButtonIconSetter>();
// Only buttonA of each MobileButtonSet is read, after attacking and after defending.
hud.setAttackButtons(true);
string attack = "attack " + hud.attack.buttonA.activeSelf + "/defence " + hud.defence.buttonA.activeSelf;
hud.setAttackButtons(false);
WriteLine("hud: attacking " + attack + "; defending attack " + hud.attack.buttonA.activeSelf + "/defence " + hud.defence.buttonA.activeSelf);

// Camera.aspect is a plain field here, 0 unless something in the match scene wrote it.
WriteLine("camera aspect: " + SsMatchCamera.Instance.Cam.aspect);

PlayerConstant.currentCornerPosition = CornerPosition.TopLeft;
AngleLimit corner = PlayerConstant.GetCornerAngleLimit();
WriteLine("corner angle limit at top left: " + corner.min + " to " + corner.max);
