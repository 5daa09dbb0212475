/*
 * Checks SDK calls that show dialogs and toasts, and that HideChildeByName deactivates only the
 * child of a given name.
 */
using UnityEngine;
using Xunit;

public class SdkCallTests : SceneTest
{
    [Fact]
    public void SdkCallsShowTheirDialogsAndToasts()
    {
        ads.ExitGame();
        ads.FbShare();
        ads.ShowToast("Saved");
        ads.ShowVideoRewardDlg(50);
        Assert.Contains("exit dialog: Are you sure exit game?", Out);
        Assert.Contains("share dialog", Out);
        Assert.Contains("toast: Saved", Out);
        Assert.Contains("alert: Congratulations! Get a double rewards, Gold: 50", Out);
    }

    [Fact]
    public void HideChildeByNameDeactivatesOnlyTheNamedChild()
    {
        GameObject menu = new GameObject("Menu");
        GameObject adButton = new GameObject("AdButton");
        GameObject playButton = new GameObject("PlayButton");
        adButton.transform.SetParent(menu.transform);
        playButton.transform.SetParent(menu.transform);
        // Both buttons are children of menu, so the search passes over playButton and the parent
        // itself and switches off only AdButton.
        ads.HideChildeByName(menu, new[] { "AdButton" });
        Assert.False(adButton.activeSelf);
        Assert.True(playButton.activeSelf);
        Assert.True(menu.activeSelf);
    }
}
