/*
 * Builds Facebook Graph API requests with WWW and runs each one as a coroutine that waits for the
 * download and logs any error. Each request appends its field list to the prefix from linkUrlData,
 * then the access token held in mToken, which setToken replaces. GetInst adds one component to the
 * Game object on first use and caches it in a static field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class httpFacebook : MonoBehaviour {

    /// <summary>
    /// Only the instance created by GetInst is stored here.
    /// </summary>
    private static httpFacebook mInst = null;

    private string mToken = "YOUR_FACEBOOK_ACCESS_TOKEN";
    public httpFacebook ()
	{
	}

    /// <summary>
    /// The returned prefix already ends in "fields=id,", so callers append further fields without a
    /// leading comma. A null or empty id targets the token's own user through "me". For example,
    /// "u1" gives the path "u1?fields=id,".
    /// </summary>
    public string linkUrlData(String userid)
    {
        string link = "https://graph.facebook.com/";
        if (!string.IsNullOrEmpty(userid))
        {
            link += userid;
            link += "?";
            link += "fields=id,";
        }
        else
        {
            link += "me?";
            link += "fields=id,";
        }

        return link;
    }

    public void fbMeInfo()
    {
        string url = linkUrlData(null);
        url += "name,";

        url += "first_name,";

        url += "middle_name,";

        url += "last_name,";

        url += "picture";

        url += "&access_token=" + mToken;

        WWW www = new WWW(url);

        // Runs on Game's coroutine host, whereas the other requests start their coroutines on this
        // component.
        Game.Instance.StartCoroutine(cbfbMeInfo(www));
    }

    IEnumerator cbfbMeInfo(WWW www)
    {
        yield return www;

        if (www.error != null)
        {
            GameDebug.Log("cbfbMeInf ... " + www.error);
        }
        else
        {
            // The Graph API leaves middle_name out for users who have none.
            Dictionary<string, string> profile = FaceBookUtil.DeserializeJSONProfile(www.text);

            // These four keys are read with the indexer, which throws KeyNotFoundException if the
            // reply lacks one.
            string name      = profile["name"];
            string firstname = profile["first_name"];
            string middlename;
            profile.TryGetValue("middle_name", out middlename);
            string lastname  = profile["last_name"];
            string picture   = profile["picture"];
        }

    }

    public void fbMePic(string url)
    {
        WWW www = new WWW(url);

        StartCoroutine(cbfbMePic(www));
    }

    IEnumerator cbfbMePic(WWW www)
    {
        yield return www;

        if (www.error != null)
        {
            GameDebug.Log("cbfbMePic ... " + www.error);
        }

    }

    public void fbOtherInfo(string userid)
    {

        // Asks for the same fields as fbMeInfo, but for the given id. An empty id falls back to
        // "me".
        string url = linkUrlData(userid);

        url += "name,";

        url += "first_name,";

        url += "middle_name,";

        url += "last_name,";

        url += "picture";

        url += "&access_token=" + mToken;

        WWW www = new WWW(url);

        // The userid is handed to the coroutine along with the request, but only the error is
        // logged.
        StartCoroutine(cbfbOtherInfo(www, userid));
    }

    IEnumerator cbfbOtherInfo(WWW www, string userid)
    {
        yield return www;

        if (www.error != null)
        {
            GameDebug.Log("cbfbOtherInfo .... " + www.error);
        }

    }

    public void fbOtherPic(string url, string userid)
    {
        WWW www = new WWW(url);

        StartCoroutine(cbfbOtherPic(www, userid));
    }

    IEnumerator cbfbOtherPic(WWW www, string userid)
    {
        yield return www;

        if (www.error != null)
        {
            GameDebug.Log("cbfbOtherPic ... " + www.error);
        }
    }

    public void setToken(string token)
    {
        mToken = token;
    }

    /// <summary>
    /// Adds the component to the Game object, so its own StartCoroutine calls run there.
    /// </summary>
    public static httpFacebook GetInst()
    {
        if (mInst == null)
        {
            mInst = Game.Instance.gameObject.AddComponent<httpFacebook>();
        }

        return mInst;
    }
}
