/*
 * Plays ad calls through the stub frame loop and reads Out: a full-screen ad waits out its delay,
 * a pause ad comes once per timer start after untouched seconds, and a rewarded video's action
 * runs once, only for a played answer.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    [Fact]
    public void FullScreenAdsShowAfterTheirDelayUnlessAdsAreFree()
    {
        ads.ShowFullScreenAd("3");
        // Nine frames of 0.02 s reach 0.18 s, before the ad is due; two more reach 0.22 s and it
        // shows.
        Frames(9);
        Assert.DoesNotContain("full-screen ad", Out);
        Frames(2);
        Assert.Contains("full-screen ad 3", Out);
        AdVedioCallBack.Instance.showDelayOver();
        Frames(11);
        Assert.Contains("full-screen ad 12", Out);
        ads.SetAdFree();
        // No frame runs before the check; the SDK stub prints at once, so an ad that got through
        // would already be in Out.
        ads.AndroidFullAd("5");
        Assert.DoesNotContain("full-screen ad 5", Out);
    }

    [Fact]
    public void PauseAdShowsOnceAfterFiveSecondsWithoutATouch()
    {
        AdVedioCallBack.Instance.stratPauseTimer();
        Frames(3, 1f);
        EngineLoop.Tap(900, 900);
        // The tap is seen in the first of these frames, so eight seconds pass in all but none of
        // them untouched long enough.
        Frames(5, 1f);
        Assert.DoesNotContain("full-screen ad 11", Out);
        Frames(4, 1f);
        Assert.Single(Regex.Matches(Out, "full-screen ad 11"));
        AdVedioCallBack.Instance.stratPauseTimer();
        // A timer stopped right after its start never fires, so the ad count stays one.
        AdVedioCallBack.Instance.stopPauseTimer();
        Frames(7, 1f);
        Assert.Single(Regex.Matches(Out, "full-screen ad 11"));
    }

    [Fact]
    public void RewardedVideoRunsTheActionOnceOnlyForAPlayedVideo()
    {
        int rewards = 0;
        ads.ShowVideoAd("7");
        // Setting the action after the call still works, because the stub's played answer is
        // queued until the next frame.
        AdVedioCallBack.Instance.SetCallback(() => rewards++);
        Assert.Equal(0, rewards);
        Frames(1);
        Assert.Equal(1, rewards);
        // A second played answer finds the action used up, so rewards stays 1.
        AdVedioCallBack.Instance.handleResult("1");
        Assert.Equal(1, rewards);
        AdVedioCallBack.Instance.SetCallback(() => rewards++);
        AdVedioCallBack.Instance.handleResult("0");
        Assert.Equal(1, rewards);
    }
}
