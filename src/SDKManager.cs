/*
 * Connects Unity to the Android activity for ads and quitting: each public call looks up the
 * current activity through UnityPlayer and invokes a named Java method on it. Awake registers the
 * instance, renames its GameObject and keeps it across scene loads. Of the on* handlers, only
 * onAdClick acts, by posting an on-screen debug message.
 */
using UnityEngine;
using UnityEngine.UI;


public class SDKManager : MonoBehaviour
{
    static SDKManager instance;
    public static SDKManager GetInstance()
    {
        // Returns the object registered in Awake; a new one is created only if no Awake has run
        // yet.
        if(instance == null)
        {
            instance = new SDKManager();
        }
        return instance;
    }
    void Awake()
    {
        // Awake overwrites the field, so the most recently awakened SDKManager is the one
        // GetInstance returns.
        instance = this;
        gameObject.name = "SDKManager";
        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }
    }
    void UInitInterstitialAd(string Method, AndroidJavaObject ao ,string adId, string openId,int param, int limit)
    {
        // The Java object is both the call target and the first argument.
        ao.Call(Method, new object[] { ao,adId, openId, param, limit });
    }
    void UInitBanner(string Method,AndroidJavaObject ao,string adId,string openId,int gravity,int limit)
    {
        DebugMsg("UInitBannerStart");
        // The two debug messages bracket the native call, so only the first appearing suggests
        // that call did not return.
        ao.Call(Method, new object[] { ao,adId,openId,gravity,limit });
        DebugMsg("UInitBanner");
    }
    /// <summary>
    /// 显示广告
    /// </summary>
    /// <param name="Type">1是banner广告2是插屏广告</param>
    public void AdShowRequest_Unity(ushort Type, int ID = 44855)
    {
        Debug.Log("ShowType======>>>>>>" + Type);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            if (jo != null)
            {
                // Type 1 shows the banner and Type 2 passes ID to the interstitial call; any other
                // value does nothing.
                if (Type == 1)
                {
                    jo.Call("UShowBanner");
                }
                else if (Type == 2)
                {
                    jo.Call("UShowInterstitialAd", ID);
                    Debug.Log(ID + "这里是测试代码");
                }
            }
        }
    }
    public void Quit_Unity()
    {      
        if(Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    // The activity passes itself as the argument to UQuitGame.
                    jo.Call("UQuitGame", jo);
                }
            }            
        }
    }
    public void onAdReady(object obj) 
    {
    }
    public void onAdClose(object obj) 
    {
    }
    public void onAdShow(object obj) 
    {
    }
    public void onAdFailed(object obj) 
    {
    }
    public void onAdClick(object obj) 
    {
        DebugMsg("onAdClick");
    }
    public void onShowMsg(object obj) 
    {
    }
    public void EventDispatch(object obj)
    {
    }
    public void DebugMsg(string msg)
    {
        // Needs a GameObject tagged "Canvas" and a "DebugMsg" prefab with a Text component under
        // Resources.
        Transform parent = GameObject.FindGameObjectWithTag("Canvas").transform;
        GameObject DMPrefab = Instantiate(Resources.Load("DebugMsg", typeof(GameObject)) as GameObject, parent);
        // Each call adds a new message as the last child, so it draws above earlier siblings.
        DMPrefab.transform.SetAsLastSibling();

        Text dMsg = DMPrefab.GetComponent<Text>();
        if (dMsg.text != null)
        {
            dMsg.text = msg;
        }
    }
}
