/*
 * Checks that the scene holds the two handlers the SDK stubs send their answers to, and that the
 * video one answers.
 */
using UnityEngine;
using Xunit;

public class StartTest : SceneTest
{
    [Fact]
    public void StartMakesTheHandlersThatTheSdksAnswer()
    {
        Assert.Single(GameObject.Find("AdVedioCallBack").GetComponents<AdVedioCallBack>());
        Assert.Single(GameObject.Find("PayCallback").GetComponents<AdPayCallback>());
        bool rewarded = false;
        ads.ShowVideoAd("1");
        AdVedioCallBack.Instance.SetCallback(() => rewarded = true);
        // One frame delivers the stub's queued played answer to the AdVedioCallBack object.
        EngineLoop.RunFrame(0.02f);
        Assert.True(rewarded);
    }
}
