// The start: does the host's part (the scene and the engine) and plays a short session through the frame loop.
using System;
using UnityEngine;

new GameObject("GameProgress").AddComponent<GameProgress>();
new GameObject("AudioManager").AddComponent<AudioManager>();
Adunion4Unity ads = Adunion4Unity.Instance;

Console.WriteLine("== The free gift car icon, tapped");
ads.showGiftCarIcon();
EngineLoop.Tap(100, 100);
while (PlayerPrefs.GetInt(Adunion4Unity.ADS_COUNT_KEY, 0) == 0)
    EngineLoop.RunFrame(0.02f);

Console.WriteLine("== A full-screen ad, 0.2 s later");
ads.ShowFullScreenAd("3");
for (int i = 0; i < 15; i++)
    EngineLoop.RunFrame(0.02f);

Console.WriteLine("== A purchase");
ads.Pay(3, "NoAds");
AdPayCallback.Instance.SetCallback(payStr => Console.WriteLine("Bought: " + payStr));
EngineLoop.RunFrame(0.02f);
