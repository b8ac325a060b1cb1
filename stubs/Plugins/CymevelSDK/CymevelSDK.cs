// Stands in for the Android publisher SDK, the Java class com.cymevel.sdk.CymevelSDK that SDKScript
// calls through AndroidJavaClass; CymevelSDK.Install() registers it under that name. It answers as
// the Java side does: UnitySendMessage(CallbackObject, callback, "code field ..."), fields split on
// single spaces, code 1 success, 0 failure (the second field then says why, the rest are "-").
//   init()                     -> initCb "1 ok"
//   login(int type)            -> loginCb "1 id username name email" / "0 reason - - -"
//       type 0 guest: a guest id made once and kept in PlayerLoop.DataPath/cymevel_guest.txt;
//       type 10 Facebook: logs in through FB.Login, which accepts only the account chosen by
//       FB.SignInAs (none chosen: "0 cancelled - - -"); the id and username are the Facebook id
//   bind(int type)             -> type 10 binds the guest to Facebook: answers as login(10)
//   logout()                   -> Facebook logs out; no answer
//   pay(int type, string pid, string user) -> payCb "0 UNPAID pid", unless a test set
//       CymevelSDK.PayNextPurchase = true: then "1 txid pid" once and the switch goes back off
//   checkOngoingPurchases(string skus) -> no answer: paid purchases are answered at once, none waits
//   fetchMefacebookInfo()      -> fbMeCb "1 {id,name,first_name,last_name}" (JSON without spaces)
//                                 / "0 not_logged_in"
//   fetchOtherfacebookInfo(string userid) -> fbOtherCb "0 not_available" (no other user is kept)
//   shareFaceBookContent(title, content, contentUrl, imageUrl) -> printed ("share: ...") and kept
//                                 in CymevelSDK.Shares
// login, bind, pay and the fetches answer "0 not_initialized ..." until init() has been called.
// Spaces in names are sent as '_'.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CymevelSDK
{
    public const string JavaClass = "com.cymevel.sdk.CymevelSDK";
    public const int LoginGuest = 0;
    public const int LoginFacebook = 10;

    // What a share call was handed.
    public class SharedContent
    {
        public readonly string Title;
        public readonly string Content;
        public readonly string ContentUrl;
        public readonly string ImageUrl;

        public SharedContent(string title, string content, string contentUrl, string imageUrl)
        {
            Title = title;
            Content = content;
            ContentUrl = contentUrl;
            ImageUrl = imageUrl;
        }
    }

    // The GameObject the answers go to (the host's SDKScript object).
    public static string CallbackObject = "SDKScript";

    // Set by a test to let the next purchase be paid; billing answers unpaid otherwise.
    public static bool PayNextPurchase = false;

    // Every share asked for, in order.
    public static readonly List<SharedContent> Shares = new List<SharedContent>();

    private bool mInitialized = false;

    // Registers a fresh SDK (not initialised) under its Java class name.
    public static void Install()
    {
        AndroidJavaClass.Register(JavaClass, new CymevelSDK());
    }

    public void init()
    {
        mInitialized = true;
        Send("initCb", "1 ok");
    }

    public void login(int type)
    {
        if (!mInitialized)
        {
            Send("loginCb", "0 not_initialized - - -");
        }
        else if (type == LoginGuest)
        {
            string id = GuestId();
            Send("loginCb", "1 " + id + " " + id + " Guest -");
        }
        else if (type == LoginFacebook)
        {
            LoginFacebookAccount();
        }
        else
        {
            Send("loginCb", "0 unsupported_type - - -");
        }
    }

    public void bind(int type)
    {
        if (!mInitialized)
        {
            Send("loginCb", "0 not_initialized - - -");
        }
        else if (type == LoginFacebook)
        {
            LoginFacebookAccount();
        }
        else
        {
            Send("loginCb", "0 unsupported_type - - -");
        }
    }

    public void logout()
    {
        FB.Logout();
    }

    public void pay(int type, string pid, string user)
    {
        if (!mInitialized)
        {
            Send("payCb", "0 not_initialized " + Field(pid));
        }
        else if (PayNextPurchase)
        {
            PayNextPurchase = false;
            Send("payCb", "1 standin." + Guid.NewGuid().ToString("N") + " " + Field(pid));
        }
        else
        {
            Send("payCb", "0 UNPAID " + Field(pid));
        }
    }

    public void checkOngoingPurchases(string skus)
    {
        Debug.Log("CymevelSDK: no ongoing purchases for " + skus);
    }

    public void fetchMefacebookInfo()
    {
        if (!mInitialized)
        {
            Send("fbMeCb", "0 not_initialized");
        }
        else if (!FB.IsLoggedIn)
        {
            Send("fbMeCb", "0 not_logged_in");
        }
        else
        {
            string name = FB.UserName;
            int space = name.IndexOf(' ');
            string json = "{\"id\":" + FB.Quote(FB.UserId)
                + ",\"name\":" + FB.Quote(name)
                + ",\"first_name\":" + FB.Quote(space >= 0 ? name.Substring(0, space) : name)
                + ",\"last_name\":" + FB.Quote(space >= 0 ? name.Substring(space + 1) : "") + "}";
            Send("fbMeCb", "1 " + json);
        }
    }

    public void fetchOtherfacebookInfo(string userid)
    {
        Send("fbOtherCb", mInitialized ? "0 not_available" : "0 not_initialized");
    }

    public void shareFaceBookContent(string title, string content, string contentUrl, string imageUrl)
    {
        Shares.Add(new SharedContent(title, content, contentUrl, imageUrl));
        Debug.Log("share: " + title + " | " + content + " | " + contentUrl + " | " + imageUrl);
    }

    private void LoginFacebookAccount()
    {
        FB.Login("public_profile,email,user_friends", delegate(FBResult result)
        {
            if (FB.IsLoggedIn)
            {
                string id = Field(FB.UserId);
                Send("loginCb", "1 " + id + " " + id + " " + Field(FB.UserName) + " -");
            }
            else
            {
                Send("loginCb", "0 cancelled - - -");
            }
        });
    }

    // Used as the guest id when there is no data folder to keep it in.
    private static string memoryGuestId;

    // The guest id of this install, made on the first guest login and kept on disk.
    private static string GuestId()
    {
        string dir = PlayerLoop.DataPath;
        if (string.IsNullOrEmpty(dir))
        {
            return memoryGuestId ?? (memoryGuestId = Guid.NewGuid().ToString("N"));
        }
        string file = Path.Combine(dir, "cymevel_guest.txt");
        string id = File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        if (id.Length == 0)
        {
            id = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(dir);
            File.WriteAllText(file, id);
        }
        return id;
    }

    // A message field: never empty, no spaces.
    private static string Field(string s)
    {
        return string.IsNullOrEmpty(s) ? "-" : s.Replace(' ', '_');
    }

    private static void Send(string method, string message)
    {
        AndroidJavaClass.UnitySendMessage(CallbackObject, method, message);
    }
}
