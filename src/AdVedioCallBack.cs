/*
 * Delivers rewarded-video results, delays full-screen ads and polls touches each frame on a
 * persistent object that Adunion4Unity creates during Init. handleResult runs the one pending
 * reward callback when the result parses to 1, and SetCallback arms it. Update runs a pause timer
 * that shows a full ad after 5 seconds without touches. It also routes taps on the icon that
 * Adunion4Unity is showing to the matching video and reward, and hides the X3 icon on taps outside
 * it. giftCarVideoCallback advances a counter kept in PlayerPrefs that unlocks cars at fixed
 * counts.
 */
using System;
using System.Collections;
using UnityEngine;

public class AdVedioCallBack : MonoBehaviour
{
    private Action callback;
    private static AdVedioCallBack mInstance;
    public Action actionX3Reward;
    /// <summary>
    /// Set to true whenever a gift car is unlocked. Nothing in this class resets it.
    /// </summary>
    public static bool refreshCar = false;
    /// <summary>
    /// Delays are in seconds, applied before AndroidFullAd is called.
    /// </summary>
    private float normalDelay = 0.2f;
    private float overDelay = 0.2f;

    public static AdVedioCallBack Instance
    {
        get
        {
            return mInstance;
        }
    }
    void Awake()
    {
        Debug.Log("+++AdVedioCallBack Awake: ");
        mInstance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void handleResult(string result)
    {
        Debug.Log("+++AdVedioCallBack handleResult: " + result);
        if (!string.IsNullOrEmpty(result))
        {
            // int.Parse throws on non-numeric text, so only numeric results reach the check below.
            int results = int.Parse(result);
            if (results == 1)
            {
                Debug.Log("+++AdVedioCallBack");
                if(callback != null) {
                    callback();
                    // Cleared after use, so a repeated success result cannot grant the reward
                    // twice.
                    callback = null;
                }
            }
         }
    }
    public void SetCallback(Action action)
    {
        callback = action;
        //如果是debug模式，这里直接回掉
        if (Adunion4Unity.Instance.isDebug) {
            Debug.Log("+++ [Debug]VideoAd callback");
            callback();
        }
            
    }

    private IEnumerator delayNomal(string index)
    {
        Debug.Log("+++ Ready To Show Nomal Delay");
        yield return new WaitForSeconds(normalDelay);
        Adunion4Unity.Instance.AndroidFullAd(index);
    }

    private IEnumerator delayOver()
    {
        Debug.Log("+++ Ready To Show Over Delay");
        yield return new WaitForSeconds(overDelay);
        Adunion4Unity.Instance.AndroidFullAd("12");
    }

    public void showDelayFull(string index) {
        // The coroutine is started by name with one argument, which becomes delayNomal's index. It
        // runs on this object.
        StartCoroutine("delayNomal",index);
    }

    public void showDelayOver()
    {
        StartCoroutine("delayOver");
    }
	/// <summary>
	/// realtimeSinceStartup keeps advancing when Time.timeScale is 0, so the timer still counts
	/// while the game is paused.
	/// </summary>
	private bool isPause = false;//暂停超过5s弹屏幕广告
    private float timeAtPauseStart = 0;
    public void stratPauseTimer() {
        Debug.Log("+++ PauseAd Timer Started!");
        timeAtPauseStart = Time.realtimeSinceStartup;
        isPause = true;
    }
    public void stopPauseTimer() {
        Debug.Log("+++ PauseAd Timer Stoped!");
        isPause = false;
    }
    void Update()
    {
        if (isPause && (Time.realtimeSinceStartup - timeAtPauseStart) > 5f) {
            // Cleared before showing, so one pause produces at most one full ad.
            isPause = false;
            Adunion4Unity.Instance.AndroidFullAd("11");
        }
        // Any touch restarts the count, so the ad appears only after 5 seconds with no touches at
        // all.
        if (isPause && Input.touchCount > 0)
        {
            Debug.Log("+++ PauseAd Timer Restarted!");
            timeAtPauseStart = Time.realtimeSinceStartup;
        }

        // ShowVideoAd is called before SetCallback. In debug mode SetCallback then runs the reward
        // immediately, because no video result will arrive.
        if(Adunion4Unity.Instance.CheckInVideoIconArea()) {
            if(Adunion4Unity.Instance.curIconName == "add1GoldIcon")
            {
                Adunion4Unity.Instance.ShowVideoAd("18");
                SetCallback(delegate
                {
                    GameProgress.instance.MoneyChange(1, CurrencyInGame.Gold, CurrencySource.WatchVedio, null);
                    Adunion4Unity.Instance.Toast("You Got 1 Gold From Video");
                    AudioManager.instance.PlayClaimButtonSFX();
                });
            }
            if (Adunion4Unity.Instance.curIconName == "RewardX3Icon")
            {
                Adunion4Unity.Instance.ShowVideoAd("15");
                SetCallback(actionX3Reward);
            }
            // showGiftVideoIcon sets curIconName to baseName even though the image shown is a name
            // from iconNamesSpecial. That is why this comparison catches every gift-car icon.
            if (Adunion4Unity.Instance.curIconName == Adunion4Unity.Instance.baseName)
            {
                Adunion4Unity.Instance.ShowVideoAd("19");
                SetCallback(giftCarVideoCallback);
            }
                
        }

        // This is true when no icon is recorded or when a new tap lands outside the icon. The name
        // check keeps other icons visible.
        if (Adunion4Unity.Instance.CheckNotInPopupIconArea())
        {
            if(Adunion4Unity.Instance.curIconName == "RewardX3Icon")
                Adunion4Unity.Instance.HiddenVideoIcon();
        }
    }
    public void extraVideoCallback()
	{
	}
    /// <summary>
    /// X3奖励回调
    /// </summary>
    /// <param name="act"></param>
    public void SetX3RewardAction(Action act)
    {
        actionX3Reward = act;
    }

    /// <summary>
    /// Works from the stored count. At 0 the player is told to watch 2 more, and the count becomes
    /// 1. At 2, car 20 unlocks and the count becomes 3. At 7, car 15 unlocks. At 15, car 17 unlocks
    /// and the icon is hidden. At 16 or more, each video gives 10000 Cash.
    /// </summary>
    private void giftCarVideoCallback()
    {
        
        int adsCount = PlayerPrefs.GetInt(Adunion4Unity.ADS_COUNT_KEY, 0);
        if (adsCount >= 0 && adsCount < 2)
        {
            Adunion4Unity.Instance.Toast("Watch " + (2- adsCount) + " More Video To Get The First D Car");
        }
        else if(adsCount == 2)
        {
            unlockCarByIndex(20);//first D
            refreshCar = true;
            Adunion4Unity.Instance.Toast("You Got The First D Car");
        }
        else if(adsCount >= 3 && adsCount < 7)
        {
            Adunion4Unity.Instance.Toast("Watch " + (7 - adsCount) + " More Video To Get The First C Car");
        }
        else if (adsCount == 7) {
            unlockCarByIndex(15);//first C
            refreshCar = true;
            Adunion4Unity.Instance.Toast("You Got The First C Car");
        }
        else if (adsCount >= 8 && adsCount < 15) {
            Adunion4Unity.Instance.Toast("Watch " + (15 - adsCount) + " More Video To Get The First B Car");
        }
        else if (adsCount == 15) {
            unlockCarByIndex(17);//first B
            refreshCar = true;
            Adunion4Unity.Instance.Toast("You Got The First B Car");
            Adunion4Unity.Instance.HiddenVideoIcon();
        }
        else {
            GameProgress.instance.MoneyChange(10000, CurrencyInGame.Cash, CurrencySource.WatchVedio, "FreeMoney");
            Adunion4Unity.Instance.Toast("You Got 10000 Cash!");
            AudioManager.instance.PlayClaimButtonSFX();
        }

        // Stops at 16, so the cash branch repeats and the icon is not shown again by this path.
        // Below 16 the icon is redrawn so it shows the image for the new count.
        if (adsCount < 16)
        {
            PlayerPrefs.SetInt(Adunion4Unity.ADS_COUNT_KEY, adsCount + 1);
            Adunion4Unity.Instance.showGiftCarIcon();
        }
    }

    private void unlockCarByIndex(int carIndex)
    {
        GameProgress.instance.BuyCar(carIndex);
        AudioManager.instance.PlayUnlockCar();
        //立刻换车
        if (FindObjectOfType<CarSelector>() != null)
        {
            FindObjectOfType<CarSelector>().HandleCarAndScreen();
        }
    }
}
