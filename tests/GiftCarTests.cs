/*
 * Checks the gift-car ladder: each video tapped from the gift icon counts toward a car, the count
 * is kept under ADS_COUNT_KEY, and a finished car is unlocked, shown and sounded before the icon
 * moves on to the next car.
 */
using UnityEngine;
using Xunit;

public class GiftCarTests : SceneTest
{
    /// <summary>
    /// Each TapAndPlay spends two frames: Update sees the tap in the first, and a played answer
    /// sent then is delivered at the start of the second.
    /// </summary>
    private static void WatchGiftVideos(int count)
    {
        for (int i = 0; i < count; i++)
            TapAndPlay(40, 30);
    }

    [Fact]
    public void GiftVideosGiveTheDCarThenTheCCarAndGoOnToTheBCar()
    {
        GameObject selector = new GameObject("CarSelector");
        selector.AddComponent<CarSelector>();
        AdVedioCallBack.refreshCar = false;
        ads.showGiftCarIcon();
        WatchGiftVideos(3);
        // GameObject.all is never cleared between tests, so the selector is switched off to keep
        // it out of later frame updates and FindObjectOfType lookups.
        selector.SetActive(false);
        Assert.Contains("alert: Watch 2 More Video To Get The First D Car", Out);
        Assert.Contains("alert: Watch 1 More Video To Get The First D Car", Out);
        Assert.Contains("alert: You Got The First D Car", Out);
        Assert.Equal(LockStatus.Free, GameProgress.instance.AllData.cars[20].IDAndStatusJson.status);
        Assert.True(AdVedioCallBack.refreshCar);
        Assert.Contains("[sound] UnlockCar", Out);
        Assert.Contains("CarSelector shows car 20", Out);
        // Three videos for the D car leave the count at 3, and the icon turns to the C car.
        Assert.Equal(3, PlayerPrefs.GetInt(Adunion4Unity.ADS_COUNT_KEY, 0));
        Assert.Contains("video icon freeCCar5", Out);
        WatchGiftVideos(5);
        Assert.Equal(LockStatus.Free, GameProgress.instance.AllData.cars[15].IDAndStatusJson.status);
        WatchGiftVideos(1);
        // Five more free the C car (index 15); one toward the B car leaves seven, so it takes
        // eight.
        Assert.Contains("alert: Watch 7 More Video To Get The First B Car", Out);
    }

    [Fact]
    public void GiftCountStartsAtThreeWhenTheDCarIsOwned()
    {
        // Owning the D car already makes showGiftCarIcon start the count at 3, as if its three
        // videos were watched.
        GameProgress.instance.BuyCar(20);
        ads.showGiftCarIcon();
        Assert.Equal(3, PlayerPrefs.GetInt(Adunion4Unity.ADS_COUNT_KEY, 0));
        Assert.Contains("video icon freeCCar5", Out);
    }
}
