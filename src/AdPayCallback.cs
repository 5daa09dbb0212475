/*
 * Receives payment results on a persistent GameObject, parses them and hands the pay string to the
 * one pending callback armed through SetCallback. Adunion4Unity creates this component on an
 * object named "PayCallback" and passes that name to the Android pay class.
 */
using System;
using UnityEngine;

public class AdPayCallback : MonoBehaviour
{
    private Action<string> callback;
    /// <summary>
    /// Set only in Awake, so Instance is null until the component has been added and has awoken.
    /// </summary>
    private static AdPayCallback mInstance;

    public static AdPayCallback Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        Debug.Log("+++AdPayCallback Awake: ");
        mInstance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void handleResult(string result)
    {
        Debug.Log("+++AdPayCallback handleResult: " + result);
        if (!string.IsNullOrEmpty(result))
        {
            // Expects "status,payid,payStr". For example, "1,4,abc" gives payid 4, which calls
            // SetAdFree, and then the callback receives "abc".
            string[] results = result.Split(',');
            if(results[0].Equals("1"))
            {
                Debug.Log("+++AdPayCallback payid : " + results[1]);
                Debug.Log("+++AdPayCallback payStr : " + results[2]);
                if(callback != null) {
                    if(int.Parse(results[1]) == 3 ||
                       int.Parse(results[1]) == 4 ||
                       int.Parse(results[1]) == 5 ||
                       int.Parse(results[1]) == 9 ||
                       int.Parse(results[1]) == 10 ||
                       int.Parse(results[1]) == 11 ||
                       int.Parse(results[1]) == 12 ||
                       int.Parse(results[1]) == 19 )
                    {
                        Adunion4Unity.Instance.SetAdFree();
                    }
                    callback(results[2]);
                    // Cleared so that each SetCallback is answered at most once. A later result
                    // with no new callback is only logged.
                    callback = null;
                }
            }
        }
    }

    public void SetCallback(Action<string> action)
    {
        // In debug mode the callback runs at once with the string that Pay(int, string) stored
        // last, and it stays armed.
        callback = action;
        //如果是debug模式，这里直接回掉
        if (Adunion4Unity.Instance.isDebug)
            callback(Adunion4Unity.Instance.debugPayStr);
    }
}
