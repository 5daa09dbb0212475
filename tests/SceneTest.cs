using System;
using System.IO;
using paycom.paynovnew;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new game would: cleared PlayerPrefs, the scene's GameProgress and AudioManager,
/// no icon, no pause timer, nothing pending; what the player sees and hears is caught in Out.
/// </summary>
public abstract class SceneTest
{
    private readonly StringWriter output = new StringWriter();
    protected readonly Adunion4Unity ads = Adunion4Unity.Instance;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        new GameObject("GameProgress").AddComponent<GameProgress>();
        new GameObject("AudioManager").AddComponent<AudioManager>();
        ads.HiddenVideoIcon();
        AdVedioCallBack.Instance.stopPauseTimer();
        PayCallNovOnline.setAnswerPaidForTests(false);
        EngineLoop.RunFrame(1f);
        Console.SetOut(output);
    }

    protected string Out
    {
        get { return output.ToString(); }
    }

    protected static void Frames(int count, float seconds = 0.02f)
    {
        for (int i = 0; i < count; i++)
            EngineLoop.RunFrame(seconds);
    }

    protected static void TapAndPlay(float x, float y)
    {
        EngineLoop.Tap(x, y);
        Frames(2);
    }
}
