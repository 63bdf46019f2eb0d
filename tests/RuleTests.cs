/*
 * Checks the edge and failure cases behind the jobs in JobTests. These are the ad fallbacks after
 * a first show, the slow motion zone limits in both play directions, and the power bar colour
 * boundaries. They also cover a cancelled clear, and the exceptions for a missing corner or an
 * out-of-range duration. Each test uses the same base helpers, so it begins from reset engine
 * state and cleared preferences.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// The rules, branches and error paths the jobs rest on.
/// </summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void AdsFallBackToAChartboostInterstitialWhenTheVideoIsNotThere()
    {
        Load<AdManager>("MenuScene");
        // The first match-over request plays the video, and the second, made straight after, falls
        // back to a Chartboost interstitial.
        Assert.Contains("Unity Ads: video", Log(() => AdManager.Instance.ShowAd(AdPlacement.Ad_MatchOver)));
        Assert.Contains("Chartboost: interstitial", Log(() => AdManager.Instance.ShowAd(AdPlacement.Ad_MatchOver)));

        // With the remote value CBVideo, the pause placement shows a rewarded video once, and the
        // repeat gets an interstitial with no rewarded video.
        RemoteSettings.Set("Ad_Pause", "CBVideo");
        RemoteSettings.ForceUpdate();
        Assert.Contains("Chartboost: rewarded video", Log(() => AdManager.Instance.ShowAd(AdPlacement.Ad_Pause)));
        string second = Log(() => AdManager.Instance.ShowAd(AdPlacement.Ad_Pause));
        Assert.Contains("Chartboost: interstitial", second);
        Assert.DoesNotContain("rewarded video", second);
    }

    [Fact]
    public void SlowMotionZoneRuleHoldsAtItsEdgesInBothDirections()
    {
        SsPlayer player = Load<SsPlayer>("MatchScene");
        // Each tuple is play direction, zone and expected result: facing right, zone 5 starts slow
        // motion and zone 4 does not; facing left, zone 2 does and zone 3 does not.
        foreach (var shot in new[] { (GameplayConstant.PlayDirectionRight, 5, true), (GameplayConstant.PlayDirectionRight, 4, false),
            (GameplayConstant.PlayDirectionLeft, 2, true), (GameplayConstant.PlayDirectionLeft, 3, false) })
        {
            player.Team.PlayDirection = shot.Item1;
            player.Zone = shot.Item2;
            Assert.Equal(shot.Item3, SlowMotion.TryPlayerShotSlowMotion(player, null));
            Assert.Equal(shot.Item3, SlowMotion.IsSlowMotionActive);
            // Stopping after each case makes the next one start inactive.
            SlowMotion.stop(null);
        }
    }

    [Fact]
    public void SlowMotionTapDoesNothingWhileInactiveAndStopAlwaysClearsTheShot()
    {
        // Stopping first means the tap meets an inactive state with no shot recorded, and then it
        // changes nothing.
        SlowMotion.stop(null);
        SlowMotion.slowMotionClick();
        Assert.False(SlowMotion.IsSlowMotionActive);
        Assert.Equal(1f, Time.timeScale);

        PlayerConstant.PlayerHadShot = true;
        SlowMotion.stop(null);
        Assert.False(PlayerConstant.PlayerHadShot);
    }

    [Fact]
    public void PowerBarColourBandsChangeAtTheirEdges()
    {
        PowerBar power = Load<PowerBar>("MatchScene");
        Color orange = new Color(1f, 165f / 255f, 0f);
        // Each pair is bar size and colour: below 0.2 yellow, from 0.2 green, from 0.4 orange and
        // from 0.7 red, checked just below and at each edge.
        foreach (var band in new[] { (0.19f, Color.yellow), (0.2f, Color.green), (0.39f, Color.green), (0.4f, orange), (0.69f, orange), (0.7f, Color.red) })
        {
            power.setBarSize(band.Item1);
            Assert.Equal(band.Item2, power.img.color);
        }
    }

    [Fact]
    public void PowerBarNewFillCancelsThePendingClear()
    {
        PowerBar power = Load<PowerBar>("MatchScene");
        power.setBarSize(0.5f);
        // Half a second into the one-second clear a new fill begins, and two more seconds still
        // leave the bar at 0.5.
        power.OnFillEnd();
        Engine.Frame(0.5f);
        power.OnFillBegin();
        Frames(2, 1f);
        Assert.Equal(0.5f, power.bar.localScale.x);
    }

    [Fact]
    public void SoundManagerSkipsAMissingClip()
    {
        SoundManager sound = Load<SoundManager>("MatchScene");
        // A null entry among the sources must not throw; the test passes simply by finishing.
        sound.crossbarHit = new AudioSource[] { null };
        sound.playCrossbarHit();
    }

    [Fact]
    public void CameraShakeClearsYForAnOrthographicCamera()
    {
        CameraShake shake = Load<CameraShake>("MatchScene");
        // With the camera orthographic, the shake keeps y fixed and moves z instead.
        SsMatchCamera.Instance.Cam.orthographic = true;
        Vector3 start = shake.transform.position;
        shake.shake(new Vector3(1f, 1f, 1f));
        Frames(5, 1f / 64f);
        Assert.Equal(start.y, shake.transform.position.y);
        Assert.True(shake.transform.position.z > start.z + 1f);
    }

    [Fact]
    public void ButtonWithoutColourTweenStillPunchesBackToItsScale()
    {
        UIButtonAnimation button = Load<UIButtonAnimation>("MenuScene");
        // With the colour tween off, a press leaves the colour unchanged but still punches the
        // scale: it is off 1 after 0.025 s and back to exactly one 0.25 s later.
        button.disableColorTween = true;
        Engine.Send<IPointerDownHandler>(button.gameObject, (h, e) => h.OnPointerDown(e));
        Assert.Equal(UIColorConstant.btnNormalColor, button.buttonImage.color);
        Engine.Frame(0.025f);
        Assert.NotEqual(1f, button.transform.localScale.x);
        Engine.Frame(0.25f);
        Assert.Equal(Vector3.one, button.transform.localScale);
    }

    [Fact]
    public void CornerAngleLimitThrowsWhileNoCornerIsSet()
    {
        PlayerConstant.currentCornerPosition = CornerPosition.None;
        // With no corner set, the lookup throws KeyNotFoundException instead of returning a range.
        Assert.Throws<KeyNotFoundException>(() => PlayerConstant.GetCornerAngleLimit());
    }

    [Fact]
    public void MatchDurationOutOfRangeThrowsBeforeAnythingIsStored()
    {
        SsMatchSettings settings = Load<SsMatchSettings>("MenuScene");
        // The index equal to DurationData.Length is one past the end, so the call throws, and
        // neither the stored duration (default 2) nor SsMatchSettings (still 0) changes.
        Assert.Throws<IndexOutOfRangeException>(() => MatchConstants.setMatchDuration(MatchConstants.DurationData.Length));
        Assert.Equal(2, MatchConstants.Duration);
        Assert.Equal(0, settings.matchDuration);
    }
}
