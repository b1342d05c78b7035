/*
 * Bridges the game to a native Android class: each public request method sends one event name and
 * a reply target through the same static Java call, and native code answers by invoking
 * CallbackVideo. CallbackVideo sets the shared static IsFinsh flag, which other scripts read.
 * Awake keeps one instance alive across scene loads and destroys any later copy, so callers reach
 * it through Instance.
 */
using UnityEngine;

public class CallJavaManager : MonoBehaviour
{
    private AndroidJavaClass agent;
    /// <summary>
    /// Set to true only when CallbackVideo receives exactly "true"; any other string sets it back
    /// to false.
    /// </summary>
    public static bool IsFinsh=false;
    public static CallJavaManager Instance;
    private void Awake()
    {
        if (Instance != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
            Instance = this;
        }
        // The else branches below only log, and they are taken only when this field is null.
        agent = new AndroidJavaClass("com.valbemex.pic.Event");
    }

    public void ShowBanner()
    {

        if (agent!=null)
        {
            // The reply target "CallJavaManager,CallbackVideo" names this class and its
            // CallbackVideo method, and all four requests share it.
            try { agent.CallStatic<string>("SendEventToNative", "banner", "CallJavaManager,CallbackVideo"); }
            catch (System.Exception e) {
            }
        }
        else
        {
            Debug.Log("打开banner请求");
        }
    }
    public void CallbackVideo(string str)
    {
        Debug.Log("--CallbackVideo:"+str);
        // The comparison is exact and case-sensitive, so "True" or "1" leave IsFinsh false.
        if (str.Equals("true"))
        {
            IsFinsh = true;
        }
        else
        {
            IsFinsh = false;
        }
    }
    public void CloseBanner()
    {
        if (agent != null)
        {
            try { agent.CallStatic<string>("SendEventToNative", "closeBanner", "CallJavaManager,CallbackVideo"); }
            catch (System.Exception e) { }
        }
        else
        {
            Debug.Log("关闭banner请求");
        }
    }
    public void InterStitial()
    {
        if (agent != null)
        {
            try { agent.CallStatic<string>("SendEventToNative", "interstitial", "CallJavaManager,CallbackVideo"); }
            catch (System.Exception e) { }
        }
        else
        {
            Debug.Log("interstitial请求");
        }
    }
    public void ShowVideo()
    {

        if (agent != null)
        {
            try { agent.CallStatic<string>("SendEventToNative", "rewardVideo", "CallJavaManager,CallbackVideo"); }
            catch (System.Exception e) { }
        }
        else
        {
            Debug.Log("rewardVideo请求");
        }
    }
}
