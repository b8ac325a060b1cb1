/*
 * Bridges the game to a Java SDK class on Android. Static methods forward init, login, payment and
 * sharing requests through CallStatic on one shared AndroidJavaClass, and instance methods receive
 * text callbacks from the native side. The class handle is created in Start outside the macOS and
 * Windows editors and cleared in OnDestroy, and each forwarder does nothing while the handle is
 * null. Callbacks carry space-separated fields led by a result code.
 */
using UnityEngine;

public class SDKScript : MonoBehaviour
{

    /// <summary>
    /// Static, so one handle serves every SDKScript instance and all static forwarders.
    /// </summary>
    private static AndroidJavaClass agent = null;
    private static string JAVA_CLASS = "com.cymevel.sdk.CymevelSDK";
    // Use this for initialization
    void Start()
    {
        Debug.Log("Start....");
        // The null check lets a second SDKScript reuse the existing handle instead of creating
        // another.
        if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor && agent == null)
        {
            agent = new AndroidJavaClass(JAVA_CLASS);
        }
        if (agent == null)
        {
            GameDebug.Log(" agent is null .... ~~~ ");
        }
    }

    void OnDestroy()
    {
        Debug.Log("Destroy....");
        // Clearing the static handle disables the forwarders for every caller, even if another
        // SDKScript instance is still alive.
        if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor && agent != null)
        {
            agent = null;
        }
    }


    /// <summary>
    ///CallStatic java类 无需实例化对象 java类 需要写成静态方法  Call是实例化java类后使用
    /// </summary>
    public static void init()
    {
        if (agent != null)
        {
            agent.CallStatic("init");
        }
    }

    public static void login(int type)
    {
        GameDebug.Log("login....");
        if (agent != null)
        {
            agent.CallStatic("login", type);
        }
    }

    public static void logout()
    {
        GameDebug.Log("logout....");
        if (agent != null)
        {
            agent.CallStatic("logout");
        }
    }

    public static void bind(int type)
    {
        Debug.Log("bind....");
        if (agent != null)
        {
            agent.CallStatic("bind", type);
        }
    }

    public static void pay(int type, string pid, string user)
    {
        GameDebug.Log("pay....");
        if (agent != null)
        {
            GameDebug.Log("pay 998 ," + type.ToString() + "," + pid.ToString() + "," + user);
            agent.CallStatic("pay", type, pid, user);
        }
    }

    public static void checkOngoingPurchases(string skus)
    {
        GameDebug.Log("checkOngoingPurchases....");
        if (agent != null)
        {
            agent.CallStatic("checkOngoingPurchases", skus);
        }
    }

    public static void fetchMefacebookInfo()
    {
        GameDebug.Log(" fetchMefacebookInfo.... ");
        if (agent != null)
        {
            agent.CallStatic("fetchMefacebookInfo");
        }
    }

    public static void fetchOtherfacebookInfo(string userid)
    {
        GameDebug.Log(" fetchOtherfacebookInfo.... ");
        if (agent != null)
        {
            agent.CallStatic("fetchOtherfacebookInfo", userid);
        }
    }

    public static void shareFaceBookContent(string title, string content, string contentUrl, string imageUrl)
    {
        GameDebug.Log(" shareFaceBookConten... ");
        if (agent != null)
        {
            agent.CallStatic("shareFaceBookContent", title, content, contentUrl, imageUrl);
        }
    }


    /**
	 * code  1-成功回调 0-失败回调   2-其他非标准比较重要的回调
	 */
    public void initCb(string msg)
    {
        Debug.Log("initCb");
        // The message must split into exactly two fields, e.g. "1 ok" gives code "1" and message
        // "ok"; a message with spaces of its own is dropped.
        if (!msg.Contains(" "))
        {
            return;
        }
        // Split(' ') keeps empty entries, so a doubled space changes the field count and the
        // message is rejected.
        string[] tp = msg.Split(' ');
        if (tp.Length != 2)
        {
            return;
        }
        string code = tp[0];
        string message = tp[1];
        // Only code "1" reaches PlatformTools; every other code ends here.
        if (code.Equals("1"))
        {
            PlatformTools.GetIns().OnInitResult(message);
        }
    }
    public void loginCb(string msg)
    {
        GameDebug.Log("loginCb...." + msg);
        if (!msg.Contains(" "))
        {
            return;
        }
        string[] tp = msg.Split(' ');
        GameDebug.Log("loginCb param size : " + tp.Length);
        // Login needs exactly five fields, in order: code, id, username, name and email. A value
        // containing a space shifts the count and the callback returns without effect.
        if (tp.Length != 5)
        {
            return;
        }
        string code = tp[0];
        string id = tp[1];
        string username = tp[2];
        string name = tp[3];
        string email = tp[4];

        if (code.Equals("1"))
        {
            PlatformTools.GetIns().OnLoginResult(id, username, name, email);
        }
    }

    public void payCb(string msg)
    {
        GameDebug.Log("payCb....");
        if (!msg.Contains(" "))
        {
            return;
        }
        string[] tp = msg.Split(' ');
        // The message needs three fields: code, transaction id and product id. For example, "1
        // tx42 p7" calls OnPayResult("tx42", "p7").
        if (tp.Length != 3)
        {
            return;
        }
        string code = tp[0];
        string txid = tp[1];
        string pid = tp[2];

        if (code.Equals("1"))
        {
            PlatformTools.GetIns().OnPayResult(txid, pid);
        }
    }

    public void fbMeCb(string msg)
    {
        GameDebug.Log("fbMeCb....");
        if (!msg.Contains(" "))
        {
            return;
        }
        string[] tp = msg.Split(' ');
        if (tp.Length != 2)
        {
            return;
        }
        string code = tp[0];
        string fbinfo = tp[1];
        if (code.Equals("1"))
        {
        }
    }

    public void fbOtherCb(string msg)
    {
        GameDebug.Log("fbOtherCb....");
        if (!msg.Contains(" "))
        {
            return;
        }
        string[] tp = msg.Split(' ');
        if (tp.Length != 2)
        {
            return;
        }
        string code = tp[0];
        string fbinfo = tp[1];
        if (code.Equals("1"))
        {
        }
    }
    private void OnGUI()
    {

        // The debug button is drawn only at DEBUG log level, in a 100x30 rectangle at the left
        // edge, 160 pixels down, and opens the debug UI.
        if (GameDebug.logLevel == GameDebug.LogLevel.DEBUG)
        {
            if (GUI.Button(new Rect(0, 160, 100, 30), "debug"))
            {
                UIManager.GetInstance().OpenUI(EnumUIType.MtDebugGUI);
            }
        }
    }
}
