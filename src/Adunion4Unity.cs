/*
 * A lazily created singleton that bridges the game to an Android ad class and an Android pay class
 * through static AndroidJavaClass calls. The first access to Instance runs Init. Init binds the
 * classes and the current activity, initializes both and creates the two callback GameObjects.
 * Their names are handed to Java so that results reach AdVedioCallBack and AdPayCallback.
 * isShowVideoIcon and curIconName record the icon on screen, and AdVedioCallBack.Update reads them
 * to route taps. An ads-free flag in PlayerPrefs suppresses full-screen ads, and a counter under
 * ADS_COUNT_KEY selects the gift-car icon image.
 */
using UnityEngine;

public class Adunion4Unity 
{
    private readonly string AndroidAdClassName = "com.sdkcallnov.UnityCallNovOnline";
    private readonly string UnityPlayerName = "com.unity3d.player.UnityPlayer";
    private readonly string AndroidPayClassName = "paycom.paynovnew.PayCallNovOnline";
    internal bool isDebug = false;
    internal string debugPayStr = "";
    private AndroidJavaClass mAndroidAdClass;
    private AndroidJavaClass mAndroidPayClass;
    private AndroidJavaObject mActivity;
    private AndroidJavaObject mWindow;
    private bool isShowVideoIcon = false;
    /// <summary>
    /// The same key is read and written by AdVedioCallBack.giftCarVideoCallback, so both classes
    /// share one counter.
    /// </summary>
    public static string ADS_COUNT_KEY = "ADS_COUNT_freeCarIcon";
    /// <summary>
    /// Holds 16 names indexed by the stored count: name i is shown while the count equals i.
    /// </summary>
    private string[] iconNamesSpecial = new string[]{"freeDCar3","freeDCar2","freeDCar1","freeCCar5","freeCCar4","freeCCar3","freeCCar2","freeCCar1","freeBCar8","freeBCar7",
        "freeBCar6","freeBCar5","freeBCar4","freeBCar3","freeBCar2","freeBCar1"};
    public string baseName = "freeCarIcon";
    public string curIconName = "";
    
    
    private static Adunion4Unity mInstance;
    public static Adunion4Unity Instance
    {
        get
        {
            // The first access constructs the instance and runs Init, which creates GameObjects.
            // Later accesses return the same object.
            if(mInstance == null) {
                mInstance = new Adunion4Unity();
                mInstance.Init();
            }
            return mInstance;
        }
    }

    private void Init()
    {
        if (null == mAndroidAdClass) mAndroidAdClass = new AndroidJavaClass(AndroidAdClassName);
        if(null == mAndroidPayClass) mAndroidPayClass = new AndroidJavaClass(AndroidPayClassName);
        if (null == this.mActivity)
        {
            // The using block disposes only the UnityPlayer class wrapper. The activity reference
            // read from currentActivity is kept.
            using (AndroidJavaClass jc = new AndroidJavaClass(UnityPlayerName))
            {
                mActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }
        // The null checks skip Java initialization when a class or the activity could not be
        // obtained.
        if(mAndroidAdClass != null && mActivity != null)
            mAndroidAdClass.CallStatic("init",mActivity);
        if (mAndroidPayClass != null && mActivity != null)
            mAndroidPayClass.CallStatic("onCreate", mActivity); 
        //获取屏幕属性
        if(mWindow == null && mActivity != null)
        {
            mWindow = mActivity.Call<AndroidJavaObject>("getWindow");
        }

        GameObject gameObject = new GameObject();
        // The object is named before SetHandleName so that Java addresses it by this name.
        // AddComponent runs Awake, which sets AdVedioCallBack.Instance.
        gameObject.name = "AdVedioCallBack";
        SetHandleName(gameObject.name);
        gameObject.AddComponent<AdVedioCallBack>();


        GameObject paygameObject = new GameObject();
        paygameObject.name = "PayCallback";
        // The pay class receives only the object name, while the ad class also receives the
        // activity.
        if (mAndroidPayClass != null)
            mAndroidPayClass.CallStatic("setHandleName", paygameObject.name);
        paygameObject.AddComponent<AdPayCallback>();
    }

    void SetHandleName(string name)
    {
        // mAndroidAdClass is dereferenced here without a null check, unlike the pay calls.
        mAndroidAdClass.CallStatic("setHandleName", mActivity, name);
    }

	public void ShowBanner(string position) 
    {
    }

    public void CloseBanner()
    {
        Debug.Log("+++ Close banner For init");
    }
    /// <summary>
    /// 分享至FaceBook
    /// </summary>
    public void FbShare()
    {
        Debug.Log("+++ Share To Fb");
        mAndroidAdClass.CallStatic("shareFb", mActivity);
    }

    public void SetAdFree() {
        Debug.Log("+++ Ads is free now");
        // Stored as 1 in PlayerPrefs, so it persists across sessions. Only AndroidFullAd reads it,
        // so video ads still play.
        PlayerPrefs.SetInt("IS_ADS_FREE", 1);
    }
    /// <summary>
    /// 全屏广告
    /// </summary>
    public void AndroidFullAd(string type)
    {
        if (PlayerPrefs.GetInt("IS_ADS_FREE", 0) == 1) {
            Debug.Log("+++ FullAd: " + type + " is Free");
        } 
        else {
            Debug.Log("+++ ShowFullScreenAd: " + type);
            mAndroidAdClass.CallStatic("showFullAd", mActivity , type);
        }
    }
    
    public void ShowFullScreenAd(string type)
    {
        // Goes through AdVedioCallBack's 0.2-second coroutine before AndroidFullAd. The instance
        // exists because Init added the component.
        AdVedioCallBack.Instance.showDelayFull(type);
    }
    /// <summary>
    /// 视频广告，对应前端说的播放视频广告，成功后给予奖励。
    /// </summary>
    public void ShowVideoAd(string type)
    {
        // In debug mode no video is shown. The reward comes from SetCallback's immediate debug
        // call instead.
        if (isDebug)
            Debug.Log("+++ [Debug]ShowVideoAd");
        else {
            Debug.Log("+++ ShowVideoAd: " + type);
            mAndroidAdClass.CallStatic("showVideo", mActivity, type);
        }
    }

    /// <summary>
    /// 退出游戏页面
    /// </summary>
    public void ExitGame()
    {
        if (mAndroidAdClass != null)
        {
            Debug.Log("+++ ExitGame: ");
            mAndroidAdClass.CallStatic("showExitDialog", mActivity, "Are you sure exit game?");
        }
    }

    public void Pay(int payid)
    {
        if (mAndroidPayClass != null)
        {
            Debug.Log("+++ pay id: " + payid);
            mAndroidPayClass.CallStatic("doCharge", payid);
        }
    }

    public void Pay(int payid , string payStr)
    {
        if(mAndroidPayClass != null)
        {
            Debug.Log("+++ pay id: " + payid);
            // Stored so that AdPayCallback.SetCallback can return this string in debug mode.
            debugPayStr = payStr;
            mAndroidPayClass.CallStatic("doCharge", payid, payStr);
        }
    }

    public void ShowToast(string s)
    {
        Debug.Log("+++Show Tosat：" + s);
        mAndroidAdClass.CallStatic("toast", s);
    }

    /// <summary>
    /// 获取当前时间戳（10位：精确到秒）
    /// * 时间戳的值的长度经常是10位或13位，10位精确到秒，而13位精确到毫秒，事实上只需要10位后面加3个0就可以了
    /// * 若要精确到毫秒，可用本方法返回值乘1000。
    /// </summary>
    /// <returns></returns>
    public long getFakeServerTime()
    {
        // Seconds since the Unix epoch. Dividing the ticks by TicksPerSecond (10,000,000)
        // truncates, so 1.9 seconds gives 1.
        System.DateTime UTCBaseTime = new System.DateTime(1970, 1, 1);
        System.TimeSpan span = System.DateTime.UtcNow - UTCBaseTime;
        return span.Ticks / System.TimeSpan.TicksPerSecond;
    }

    /// <summary>
    /// 显示弹窗
    /// </summary>
    public void Toast(string msg)
    {
        Debug.Log("+++ Show Toast:" + msg);
        mAndroidAdClass.CallStatic("showAlertDialog", msg);
    }

    /// <summary>
    /// （特殊）给出提示，视频奖励多少
    /// </summary>
    public void ShowVideoRewardDlg(int gold)
    {
        // For example, gold 50 produces "Congratulations! Get a double rewards, Gold: 50".
        string message = string.Format("Congratulations! Get a double rewards, Gold: {0}", gold);
        Toast(message);
    }

    /// <summary>
    /// (弃用)
    /// 显示视频icon图标
    /// animation：是否有抖动效果，默认给true
    /// </summary>
    public void ShowVideoIcon()
    {
        ShowVideoIcon("doublereward_icon", "14", 70 , 30 , 226 , 165, true);
    }
    /// <summary>
    /// 隐藏视频Icon
    /// </summary>
    public void HiddenVideoIcon()
    {
        isShowVideoIcon = false;
        // Clearing the name makes CheckNotInPopupIconArea return true from then on and stops
        // Update from routing taps.
        curIconName = "";
        mAndroidAdClass.CallStatic("hiddenVideoIcon");
    }
    public void ShowVideoIcon(string imgName, string position, int x, int y, int w, int h, bool animation)
    {
        isShowVideoIcon = true;
        // curIconName is the key AdVedioCallBack.Update matches to choose the video and reward.
        curIconName = imgName;
        mAndroidAdClass.CallStatic("showVideoIcon", imgName, position, x, y, w, h, animation);
    }
    /// <summary>
    /// 检查当前屏幕点击是否点击到了广告图标区域
    /// </summary>
    public bool CheckInVideoIconArea()
    {
        if (!isShowVideoIcon)
            return false;
        // Only the first touch, and only in its Began phase, is checked, so a held finger triggers
        // once.
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            //只有点击一次的情况下，检查可不可以播放视频
            float x = Input.GetTouch(0).position.x;
            float y = Input.GetTouch(0).position.y;
            bool flag = mAndroidAdClass.CallStatic<bool>("checkVideoIconClick", x, y);
            Debug.Log("+++ CheckInVideoIconArea : x: " + x + " y: " + y + "flag: " + flag);
            return flag;
        }

        return false;
    }
    /// <summary>
    /// 检查当前屏幕点击是否在弹窗Icon区域
    /// </summary>
    public bool CheckNotInPopupIconArea()
    {
        // With no icon it returns true, and with no new tap it returns false. Hiding therefore
        // needs a fresh tap outside the icon.
        if (curIconName == "") return true;
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            //只有点击一次的情况下，检查可不可以播放视频
            float x = Input.GetTouch(0).position.x;
            float y = Input.GetTouch(0).position.y;
            bool flag = mAndroidAdClass.CallStatic<bool>("checkVideoIconClick", x, y);
            Debug.Log("+++ CheckInVideoIconArea : x: " + x + " y: " + y + "flag: " + flag);
            return !flag;
        }

        return false;
    }
    /**
     * 对字符串进行处理，当前只针对PayText
     */
    public string dealText(string stringIn)
    {
        string stringOut = stringIn;
        Debug.Log("+++ StringIn== " + stringIn + " ---StringOut== " + stringOut);
        // The input is returned unchanged after logging.
        return stringOut;
    }

    public void LogGOsChildsName(GameObject go) {
        Transform[] ts = go.GetComponentsInChildren<Transform>();
        string msg =  "+++ GameObject " + go.name + " has childs as follow: ";
        foreach (Transform t in ts)
        {
            msg = msg +"\n" +(t.name);
        }
        Debug.Log(msg);
    }

    public void HideChildeByName(GameObject go , string[] names){
        // GetComponentsInChildren includes go itself and, by default, only active children, so
        // inactive children are neither hidden nor listed.
        Transform[] ts = go.GetComponentsInChildren<Transform>();
        string msg =  "+++ GameObject " + go.name + " has childs as follow: ";
        foreach (Transform t in ts)
        {
            for (int j = 0; j < names.Length; j++)
            {
                // Every child whose name appears in names is deactivated, and all children are
                // listed.
                if(names[j]== t.name){
                    t.gameObject.SetActive(false);
                    Debug.Log("+++ child [" + t.name + "] has been deactivated");
                }
            }

            msg = msg +"\n" +(t.name);
        }
        Debug.Log(msg);
    }

    public void LogComponetsName(GameObject go)
    {
        Component[] ts = go.GetComponents<Component>();
        string msg = "+++ GameObject " + go.name + " has components as follow: ";
        foreach (Component t in ts)
        {
            msg = msg + "\n" + t.GetType();
        }
        Debug.Log(msg);
    }
    public void plusLog(System.Object obj){
        Debug.Log("+++ "+ obj);
    }

    public void showGiftVideoIcon(string baseName , string[] iconNames , bool isGiftOwned , int x, int y, int w, int h, bool isAni)
    {
        // Before choosing an image, the count is raised to at least 3, 8 or 16 when cars 20, 15 or
        // 17 are already Free, so owned cars are skipped. For example, with car 20 Free and a
        // count of 1, the count becomes 3 and iconNames[3] is shown.
        string location = "19";

        int adsCount = PlayerPrefs.GetInt(ADS_COUNT_KEY, 0);
        if(GameProgress.instance.AllData.cars[20].IDAndStatusJson.status == LockStatus.Free && adsCount < 3)
        {
            adsCount = 3;
            PlayerPrefs.SetInt(ADS_COUNT_KEY, adsCount);
        }
        if (GameProgress.instance.AllData.cars[15].IDAndStatusJson.status == LockStatus.Free && adsCount < 8) {
            adsCount = 8;
            PlayerPrefs.SetInt(ADS_COUNT_KEY, adsCount);
        }
        if (GameProgress.instance.AllData.cars[17].IDAndStatusJson.status == LockStatus.Free && adsCount < 16) {
            adsCount = 16;
            PlayerPrefs.SetInt(ADS_COUNT_KEY, adsCount);
        }
        // A count above the length returns early. A count equal to the length finds no index, so
        // nothing is shown.
        if (adsCount > iconNames.Length)
        {
            return;
        }
      else{
            for (int i = 0; i < iconNames.Length; i++)
            {
                if(adsCount == i){
                    ShowVideoIcon(iconNames[i], location, x, y, w, h, isAni);
                    // Overwrites the image name with baseName, which AdVedioCallBack.Update routes
                    // to giftCarVideoCallback.
                    curIconName = baseName;
                }
            }
        }
    }

    public void showAddGoldIcon(bool isShow)
    {
        if (isShow)
        {
            ShowVideoIcon("add1GoldIcon", "18", 25, 99, 290, 85, true);
        }
        else {
            HiddenVideoIcon();
        }
    }
    /// <summary>
    ///（X3金币奖励界面使用）
    /// 显示视频icon图标
    /// </summary>
    public void showX3RewardIcon()
    {
        ShowVideoIcon("RewardX3Icon", "18", 50, 50, 788, 406, false);
    }

    /// <summary>
    /// （限定版车使用）阶段显示
    /// </summary>
    public void showGiftCarIcon()
    {
        showGiftVideoIcon(baseName, iconNamesSpecial, false, 30, 20, 284, 156, true);
    }

    /// <summary>
    /// (Ad限定版，给插屏调用)
    /// </summary>
    public void hideGiftIconTemp()
    {
        // Clears isShowVideoIcon but keeps curIconName, so taps are not routed to a video while
        // the icon is hidden, and the next ShowVideoIcon sets both again.
        isShowVideoIcon = false;
        mAndroidAdClass.CallStatic("hiddenVideoIcon");
    }
}
