using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using db;
using SolnoVia;
using UnityEngine;

/// <summary>
/// The game's side of the publisher SDK. Requests go out through SDKScript; SDKScript hands the
/// SDK's successful answers back to OnInitResult, OnLoginResult and OnPayResult.
/// </summary>
public class PlatformTools
{
    public const string CONFIG_PATH = "Config/CymevelConfig";
    private const int PAY_TYPE_GOOGLE = 1;
    private const string ANDROID_ID_KEY = "android_id";

    private static PlatformTools instance = null;

    public AuthCymevelData authCymevelData = new AuthCymevelData();
    public CymevelConfig cymevelConfig = new CymevelConfig();

    private bool initialized = false;
    private JoyAccountType loginType = JoyAccountType.EXPRESS;
    private string payAccountId = string.Empty;
    // Purchases sent to the game server and not answered yet.
    private List<GooglePay> sentPays = new List<GooglePay>();

    public static PlatformTools GetIns()
    {
        if (instance == null)
        {
            instance = new PlatformTools();
        }
        return instance;
    }

    private PlatformTools()
    {
        LoadConfig();
    }

    /// <summary>
    /// &lt;share&gt; under the root carries the CymevelShareConfig fields as attributes.
    /// </summary>
    private void LoadConfig()
    {
        XmlDocument doc = StaticFunction.LoadXml(CONFIG_PATH);
        XmlNode share = doc == null ? null : doc.DocumentElement.SelectSingleNode("share");
        if (share == null)
        {
            return;
        }
        foreach (FieldInfo field in typeof(CymevelShareConfig).GetFields())
        {
            XmlAttribute attr = share.Attributes[field.Name];
            if (attr != null)
            {
                field.SetValue(cymevelConfig.share, attr.Value);
            }
        }
    }

    #region SDK start and login
    /// <summary>
    /// Starts the SDK; once it answers, the automatic login begins (CHECK_FACEBOOK_AUTO_LOGIN).
    /// A new login resends every stored purchase, so none counts as on its way.
    /// </summary>
    public void InitAndroidSDK()
    {
        sentPays.Clear();
        SDKScript.init();
    }

    public bool IsInitialized()
    {
        return initialized;
    }

    public void OnInitResult(string message)
    {
        initialized = true;
        new Notification(LoginModule.CHECK_FACEBOOK_AUTO_LOGIN, this, null).Send();
    }

    public void Login(JoyAccountType type)
    {
        loginType = type;
        SDKScript.login((int)type);
    }

    public void loginMyGuest()
    {
        Login(JoyAccountType.EXPRESS);
    }

    public void loginMyFacebook()
    {
        Login(JoyAccountType.FACEBOOK);
    }

    /// <summary>
    /// Links the guest account to Facebook; the answer comes back as a Facebook login.
    /// </summary>
    public void CallFBBindLogin()
    {
        loginType = JoyAccountType.FACEBOOK;
        SDKScript.bind((int)JoyAccountType.FACEBOOK);
    }

    /// <summary>
    /// A Facebook login is remembered (m_login.FBID) for the next automatic login. During a bind
    /// (LoginModule.IsBindingFB) the account is sent to the bind page; otherwise the login goes to
    /// LoginModule as LOGINMODULE_UESRDATA.
    /// </summary>
    public void OnLoginResult(string id, string username, string name, string email)
    {
        LoginModule loginModule = ModuleManager.Instance.GetModule<LoginModule>();
        bool facebook = loginType == JoyAccountType.FACEBOOK;
        if (facebook)
        {
            UnityDBCS.GetInstance().m_login.FBID = id;
            UnityDBCS.GetInstance().OnSaveLoginTable();
        }
        if (loginModule != null && loginModule.IsBindingFB)
        {
            loginModule.IsBindingFB = false;
            loginModule.SendBindFaceBook();
            return;
        }

        LoginUserData user = new LoginUserData();
        user.channel = facebook ? TChannel.CHANNEL_Facebook : TChannel.CHANNEL_Guest;
        user.loginChannel = loginModule != null ? loginModule.ChannelNow : user.channel;
        user.cymevelUserId = id;
        user.loginUserID = username;
        user.loginToken = facebook ? FB.AccessToken : string.Empty;
        new Notification(LoginModule.LOGINMODULE_UESRDATA, this, user).Send();
    }

    public void FacebookCymevelLogin()
    {
        authCymevelData.accountType = JoyAccountType.FACEBOOK;
    }

    public void GuestCymevelLogin()
    {
        authCymevelData.accountType = JoyAccountType.EXPRESS;
    }

    /// <summary>
    /// Called once the game login is done and authCymevelData.uid holds the game account.
    /// </summary>
    public void registerCymevelLogin()
    {
        GameDebug.Log("platform login " + authCymevelData.accountType + " registered for account " + authCymevelData.uid);
    }
    #endregion

    #region Google Pay
    /// <summary>
    /// Buys sku for the game account; a paid purchase comes back through OnPayResult.
    /// </summary>
    public void googlePay(string accountId, string platform)
    {
        payAccountId = accountId;
        SDKScript.pay(PAY_TYPE_GOOGLE, platform, accountId);
    }

    /// <summary>
    /// arg is the game account; null means the logged-in one.
    /// </summary>
    public void Pay(string arg, string sku)
    {
        string accountId = arg;
        if (accountId == null)
        {
            accountId = Convert.ToString(Game.Instance.GameState["accountID"]);
        }
        googlePay(accountId, sku);
    }

    /// <summary>
    /// The purchase is stored first, so it survives until the game server has been told.
    /// </summary>
    public void OnPayResult(string txid, string pid)
    {
        GooglePay pay = new GooglePay();
        pay.orderId = txid;
        pay.sku = pid;
        pay.accountId = payAccountId;
        UnityDBCS.GetInstance().onSaveGooglePay(pay);
        resendGooglePay(pay);
    }

    /// <summary>
    /// Asks the game server to credit the purchase (StoreModule's SBUY) unless it is already on its
    /// way; the stored row is dropped when the server answers SBUY, so an unanswered purchase is
    /// resent at the next sync.
    /// </summary>
    public void resendGooglePay(GooglePay pay)
    {
        StoreModule store = ModuleManager.Instance.GetModule<StoreModule>();
        if (store == null || sentPays.Exists(p => p.orderId == pay.orderId))
        {
            return;
        }
        Net.NetManager.GetInstance().AddCallback("SBUY", OnBuyAnswered);
        sentPays.Add(pay);
        store.SendBuyMoney(pay.sku);
    }

    // SBUY answers come in the order the purchases were sent.
    private void OnBuyAnswered(Net.Message msg)
    {
        if (sentPays.Count > 0)
        {
            UnityDBCS.GetInstance().onDeleteGooglePay(sentPays[0]);
            sentPays.RemoveAt(0);
        }
    }
    #endregion

    #region Facebook share and invite
    public void facebookShare(string url, string name, string desc, string picUrl)
    {
        SDKScript.shareFaceBookContent(name, desc, url, picUrl);
    }

    /// <summary>
    /// Invites friends by sharing the game's link (the bind share texts).
    /// </summary>
    public void faecbookInvite()
    {
        CymevelShareConfig share = cymevelConfig.share;
        facebookShare(share.bindShareUrl, share.bindShareName, share.bindShareDesc, share.bindSharePicUrl);
    }
    #endregion

    #region Device and system
    public string GetMacAddress()
    {
        return Utility.GetMacAddress();
    }

    /// <summary>
    /// A 64-bit hex id made once per install and kept in PlayerPrefs, as Android's ANDROID_ID.
    /// </summary>
    public string GetAndroidID()
    {
        string id = PlayerPrefs.GetString(ANDROID_ID_KEY);
        if (string.IsNullOrEmpty(id))
        {
            byte[] bytes = Guid.NewGuid().ToByteArray();
            id = BitConverter.ToUInt64(bytes, 0).ToString("x16");
            PlayerPrefs.SetString(ANDROID_ID_KEY, id);
        }
        return id;
    }

    /// <summary>
    /// Asks for an interstitial ad; there is no ad network, so nothing is shown or granted.
    /// </summary>
    public void ShowAD()
    {
    }

    /// <summary>
    /// Opens the link in the device's browser.
    /// </summary>
    public void openUrl(string url)
    {
        Application.OpenURL(url);
    }
    #endregion
}
