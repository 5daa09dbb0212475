/*
 * Checks that a purchase's callback runs only on a paid answer and that only payid 3 makes ads
 * free.
 */
using paycom.paynovnew;
using UnityEngine;
using Xunit;

public class PaymentTest : SceneTest
{
    private string Buy(int payid, string payStr)
    {
        string bought = null;
        ads.Pay(payid, payStr);
        // The callback can be set after Pay because the stub's answer waits in the queue for the
        // frame below.
        AdPayCallback.Instance.SetCallback(s => bought = s);
        Frames(1);
        return bought;
    }

    [Fact]
    public void OnlyAPaidAnswerRunsTheCallbackAndItsPayidsFreeAds()
    {
        Assert.Null(Buy(3, "NoAds"));
        Assert.Equal(0, PlayerPrefs.GetInt("IS_ADS_FREE", 0));
        PayCallNovOnline.setAnswerPaidForTests(true);
        // The stub answers "1,1,Gold", and the callback gets only the payStr part, "Gold".
        Assert.Equal("Gold", Buy(1, "Gold"));
        Assert.Equal(0, PlayerPrefs.GetInt("IS_ADS_FREE", 0));
        Assert.Equal("NoAds", Buy(3, "NoAds"));
        Assert.Equal(1, PlayerPrefs.GetInt("IS_ADS_FREE", 0));
    }
}
