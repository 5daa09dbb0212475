/*
 * Checks that tapping an icon's rectangle plays its video and gives its reward, and that a tap
 * outside the X3 icon hides it.
 */
using UnityEngine;
using Xunit;

public class VideoIconTests : SceneTest
{
    [Fact]
    public void AddGoldIconTapPlaysVideo18ThenGivesOneGold()
    {
        ads.showAddGoldIcon(true);
        TapAndPlay(100, 120);
        Assert.Contains("video ad 18", Out);
        // A fresh game starts at 0 gold, so 1 means exactly one reward was paid.
        Assert.Equal(1, GameProgress.instance.AllData.gold);
        Assert.Contains("alert: You Got 1 Gold From Video", Out);
        Assert.Contains("[sound] ClaimButton", Out);
    }

    [Fact]
    public void X3IconTapPlaysVideo15ThenTheActionAndATapBesideHidesIt()
    {
        bool rewarded = false;
        ads.showX3RewardIcon();
        AdVedioCallBack.Instance.SetX3RewardAction(() => rewarded = true);
        TapAndPlay(100, 100);
        Assert.Contains("video ad 15", Out);
        Assert.True(rewarded);
        Assert.DoesNotContain("video icon hidden", Out);
        // The point 900,900 lies outside the icon, so this tap hides it and clears curIconName
        // instead of playing a video.
        TapAndPlay(900, 900);
        Assert.Equal("", ads.curIconName);
        Assert.Contains("video icon hidden", Out);
    }
}
