/*
 * Gates Android ad calls by server-set percentages. Start picks a channel id from the app's
 * package name and starts GetOpen, which fetches rates and banner timing into static fields. Each
 * Show method passes its rate to Rate and, when it passes, calls a method on the current Android
 * activity. Banner state lives in IsShowBanner and WillShow, changed by ShowBanner, CloseBanner
 * and AndroidSdkResult.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

/// <summary>
/// ad 控制器
/// 
/// </summary>
public class YAdsController : MonoBehaviour
{
    /// <summary>
    /// Chance in percent that each ad kind is shown, fed to Rate; all start at 100 so every ad
    /// shows until GetOpen replaces them.
    /// </summary>
    private static int insertRate = 100;
    private static int videoRate = 100;
    private static int bannerRate = 100;
    private static int rewardInsertRate = 100;
    private static int rewardVideoRate = 100;

    /// <summary>
    /// Address of the ad server that GetOpen asks for the rates.
    /// </summary>
    public string adServerUrl = "https://ads.example:8091";

    /// <summary>
    /// Both go into the GetOpen query; ChannelID stays null when no package check in Start matches,
    /// and concatenating null adds nothing to the string.
    /// </summary>
    private string GameID;
    private string ChannelID;

    public static bool IsShowBanner = false;
    public static bool WillShow = true;

    /// <summary>
    /// Replaced by the second and third semicolon-separated parts of the server reply; bannerTime
    /// starts at 120 * 1000 = 120000.
    /// </summary>
    private static int insertDelyTime = 700;
    private static long bannerTime = 120 * 1000;

    void Start()
    {
        Debug.Log("yyy YAdsController  " + gameObject.name);

        // The object survives scene loads only when a GameObject named YmSDK exists when Start
        // runs.
        if (GameObject.Find("YmSDK"))
        {
            DontDestroyOnLoad(gameObject.transform.gameObject);
        }

        Debug.Log(GetPackageName());

        if (GetPackageName().Contains(".vivo"))
        {
            ChannelID = "1001";
        }
        if (GetPackageName().Contains(".nearme.gamecenter"))
        {
            ChannelID = "1003";
        }
        GameID = "YOUR_GAME_ID";
        // StartCoroutine runs GetOpen up to its first yield at once, and that part builds the
        // request from GameID and ChannelID, so both must be set first.
        StartCoroutine(GetOpen());
    }

    public static int RewardInsertRate
    {
        get
        {
            return rewardInsertRate;
        }
    }

    public static void ShowToast(string message)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call<string>("ShowToast", message);
        jo.Dispose();
        jc.Dispose();
        Debug.Log("YAdsController ShowToast " + message);
    }

    public static void Exit()
    {
        Debug.Log("YAdsController Exit ");

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("quit");
        jo.Dispose();
        jc.Dispose();
    }

    /// <summary>
    /// Type 2 or 5 calls fullVideowin, any other type calls showChap; either way the call happens
    /// only when Rate(insertRate) passes.
    /// </summary>
    public static void ShowInsert(int type, string desc)
    {
        if (!Rate(insertRate))
        {
            Debug.Log("insert not show");
            return;
        }

        Debug.Log("YAdsController ShowInsert" + type);
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (type == 2 || type == 5)
        {
            jo.Call<string>("fullVideowin", 0);
        }
        else
        {
            jo.Call<string>("showChap", 0);
        }
        jo.Dispose();
        jc.Dispose();
    }

    public static void ShowVideo(int type, string desc)
    {
        if (!Rate(videoRate))
        {
            Debug.Log("video not show");
            return;
        }

        Debug.Log("YAdsController ShowVideo" + type);
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call<string>("showReward", 0);
        jo.Dispose();
        jc.Dispose();
    }

    /// <summary>
    /// The flags change only after the Java call, so a banner skipped by Rate leaves IsShowBanner
    /// and WillShow as they were.
    /// </summary>
    public static void ShowBanner()
    {
        if (!Rate(bannerRate))
        {
            Debug.Log("banner not show");
            return;
        }

        Debug.Log("YAdsController ShowBanner");

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call<string>("showBanner", 0);
        jo.Dispose();
        jc.Dispose();

        IsShowBanner = true;
        WillShow = false;
    }

    /// <summary>
    /// Has no rate check and clears IsShowBanner, but leaves WillShow false; only AndroidSdkResult
    /// sets it back to true.
    /// </summary>
    public static void CloseBanner()
    {
        Debug.Log("YAdsController CloseBanner");

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("closeBannerAd");
        jo.Dispose();
        jc.Dispose();
        IsShowBanner = false;
    }

    public void RoleRevival(string msg)
    {
        if (msg == "success")
        {
            Debug.Log("激励视频成功");
        }
    }

    /// <summary>
    /// Sends gameid, channel and ver=1 as query parameters; yield return w waits for the download,
    /// and the loop waits further frames if it is still not done.
    /// </summary>
    IEnumerator GetOpen()
    {
        string url = adServerUrl + "/apk/GetAds.aspx?gameid=" + GameID + "&channel=" + ChannelID + "&ver=" + 1;
        WWW w = new WWW(url);

        yield return w;
        while (!w.isDone)
        {
            yield return new WaitForEndOfFrame();
        }
        Debug.Log(w.text);

        // A network error or a reply of -1 keeps every ad fully on.
        if (w.error != null || w.text == "-1")
        {
            insertRate = 100;
            videoRate = 100;
            bannerRate = 100;
            rewardInsertRate = 100;
            rewardVideoRate = 100;
        }
        else
        {
            try
            {
                // The reply is expected as five comma-separated rates, then the delay and banner
                // time after semicolons: "80,50,100,30,20;700;60000" sets the rates to 80, 50,
                // 100, 30 and 20, insertDelyTime to 700 and bannerTime to 60000.
                string[] vals = w.text.Split(';');
                string[] rates = vals[0].Split(',');

                insertRate = int.Parse(rates[0]);
                videoRate = int.Parse(rates[1]);
                bannerRate = int.Parse(rates[2]);
                rewardInsertRate = int.Parse(rates[3]);
                rewardVideoRate = int.Parse(rates[4]);

                insertDelyTime = int.Parse(vals[1]);

                bannerTime = long.Parse(vals[2]);
                // Reached only when every part parsed, so a malformed reply never changes the
                // banner refresh delay.
                SetBannerTime(bannerTime);
            }
            catch
            {
                // A missing part or non-number lands here and resets the rates to 100;
                // insertDelyTime keeps any value parsed before the throw.
                insertRate = 100;
                videoRate = 100;
                bannerRate = 100;
                rewardInsertRate = 100;
                rewardVideoRate = 100;
            }
        }
    }

    /// <summary>
    /// Returns the app's package name through the activity's application context; the using blocks
    /// dispose each Java object even if a call throws.
    /// </summary>
    public static string GetPackageName()
    {
        string packageName;
        using (AndroidJavaClass uplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = uplayer.GetStatic<AndroidJavaObject>("currentActivity"))
            using (AndroidJavaObject applicationContext = currentActivity.Call<AndroidJavaObject>("getApplicationContext"))
            {
                packageName = applicationContext.Call<string>("getPackageName");
            }
        }

        return packageName;
    }

    /// <summary>
    /// Random.Range(0, 100) with ints returns 0 to 99, so a rate of N passes N times in 100: 0
    /// never, 100 or more always.
    /// </summary>
    public static bool Rate(int rate)
    {
        // A negative rate never passes, the same as 0.
        return rate > UnityEngine.Random.Range(0, 100);
    }

    /// <summary>
    /// 安卓返回
    /// </summary>
    /// <param name="msg"></param>
    public void AndroidSdkResult(string msg)
    {
        // All four substrings must appear, in any order and with case-sensitive matching, before
        // the banner counts as closed and may be shown again.
        if (msg.Contains("BANNER") && msg.Contains("closed") && msg.Contains("200") && msg.Contains("success"))
        {
            IsShowBanner = false;
            WillShow = true;
        }
    }

    public static void SetBannerTime(long time)
    {
        Debug.Log("YAdsController SetBannerTime " + time);

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("setBannerRefreshDelay", time);
        jo.Dispose();
        jc.Dispose();
    }
}
