// Stands in for the Facebook SDK for Unity (v6: FB, FBResult, FacebookDelegate,
// Facebook.HttpMethod). No network: FB is logged out until a login accepts the account a run or a
// test chose with FB.SignInAs(string id, string name) (null id: none chosen, the start state).
// FB.Login logs that account in, or answers cancelled when none is chosen; FB.Logout logs out.
// FB.AccessToken is "standin-token-" + the user id while logged in, "" otherwise. FB.API answers
// from this state in the Graph API's JSON: "me" (or the user's id) with the fields asked for (id,
// name, first_name, last_name, friends as an empty list; default id and name), "me/friends" an
// empty list, "me/picture" a blank picture (no url: it loads as a blank texture, as missing art
// does); anything else (other users) answers an error, as does any query while logged out.
// Answers arrive on the next frame, as the SDK's do.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Facebook
{
    public enum HttpMethod
    {
        GET,
    }
}

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    private string mText;
    private string mError;

    public FBResult(string text, string error = null)
    {
        mText = text;
        mError = error;
    }

    public string Text
    {
        get { return mText; }
    }

    public string Error
    {
        get { return mError; }
    }
}

public sealed class FB
{
    private static string chosenId;
    private static string chosenName;
    private static string userId;
    private static string userName;

    // Chooses the account the next login accepts; a null or empty id chooses none.
    public static void SignInAs(string id, string name)
    {
        chosenId = string.IsNullOrEmpty(id) ? null : id;
        chosenName = chosenId == null ? null : (name ?? "");
    }

    public static bool IsLoggedIn
    {
        get { return userId != null; }
    }

    public static string UserId
    {
        get { return userId ?? ""; }
    }

    public static string AccessToken
    {
        get { return userId == null ? "" : "standin-token-" + userId; }
    }

    // The logged-in user's name ("" when logged out), for the publisher SDK's stand-in.
    internal static string UserName
    {
        get { return userName ?? ""; }
    }

    public static void Login(string scope = "", FacebookDelegate callback = null)
    {
        FacebookDispatcher.Post(delegate
        {
            FBResult result;
            if (chosenId == null)
            {
                result = new FBResult("{\"is_logged_in\":false,\"user_id\":\"\",\"access_token\":\"\",\"cancelled\":true}");
            }
            else
            {
                userId = chosenId;
                userName = chosenName;
                result = new FBResult("{\"is_logged_in\":true,\"user_id\":" + Quote(userId)
                    + ",\"access_token\":" + Quote(AccessToken) + "}");
            }
            if (callback != null)
            {
                callback(result);
            }
        });
    }

    public static void Logout()
    {
        userId = null;
        userName = null;
    }

    public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
    {
        FBResult result = Answer(query ?? "");
        if (callback != null)
        {
            FacebookDispatcher.Post(delegate { callback(result); });
        }
    }

    // The Graph API's answer to a GET of query, from the logged-in user.
    private static FBResult Answer(string query)
    {
        if (userId == null)
        {
            return Fail("An active access token must be used to query information about the current user.");
        }
        int mark = query.IndexOf('?');
        string path = mark >= 0 ? query.Substring(0, mark) : query;
        string args = mark >= 0 ? query.Substring(mark + 1) : "";
        List<string> parts = new List<string>(path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
        if (parts.Count > 0 && parts[0].Length > 1 && parts[0][0] == 'v' && char.IsDigit(parts[0][1]))
        {
            parts.RemoveAt(0);
        }
        if (parts.Count == 0)
        {
            return Fail("(#100) Missing node in the query: " + query);
        }
        if (parts[0] != "me" && parts[0] != userId)
        {
            return Fail("(#803) Some of the aliases you requested do not exist: " + parts[0]);
        }
        if (parts.Count == 1)
        {
            return new FBResult(Profile(Fields(args)));
        }
        if (parts.Count == 2 && parts[1] == "friends")
        {
            return new FBResult("{\"data\":[]}");
        }
        if (parts.Count == 2 && parts[1] == "picture")
        {
            return new FBResult("{\"data\":{\"is_silhouette\":true,\"url\":\"\"}}");
        }
        return Fail("(#100) Not available offline: /" + string.Join("/", parts));
    }

    private static FBResult Fail(string message)
    {
        return new FBResult("{\"error\":{\"message\":" + Quote(message) + ",\"type\":\"OAuthException\"}}", message);
    }

    // The top-level field names of a "fields=" argument, e.g. "friends" of "friends.limit(100)".
    private static List<string> Fields(string args)
    {
        List<string> fields = new List<string>();
        foreach (string arg in args.Split('&'))
        {
            if (!arg.StartsWith("fields="))
            {
                continue;
            }
            string list = Uri.UnescapeDataString(arg.Substring(7));
            int depth = 0;
            StringBuilder field = new StringBuilder();
            foreach (char c in list + ",")
            {
                if (c == '(' || c == '{')
                {
                    depth++;
                }
                else if (c == ')' || c == '}')
                {
                    depth--;
                }
                if (c == ',' && depth == 0)
                {
                    string name = field.ToString();
                    int end = name.IndexOfAny(new[] { '.', '(', '{' });
                    fields.Add((end >= 0 ? name.Substring(0, end) : name).Trim());
                    field.Length = 0;
                }
                else
                {
                    field.Append(c);
                }
            }
        }
        if (fields.Count == 0)
        {
            fields.Add("id");
            fields.Add("name");
        }
        return fields;
    }

    // The user's profile with the asked fields it has (others are left out, as the Graph API
    // leaves out fields it does not share).
    private static string Profile(List<string> fields)
    {
        string name = userName ?? "";
        int space = name.IndexOf(' ');
        string first = space >= 0 ? name.Substring(0, space) : name;
        string last = space >= 0 ? name.Substring(space + 1) : "";
        List<string> members = new List<string>();
        foreach (string field in fields)
        {
            if (field == "id")
            {
                members.Add("\"id\":" + Quote(userId));
            }
            else if (field == "name")
            {
                members.Add("\"name\":" + Quote(name));
            }
            else if (field == "first_name")
            {
                members.Add("\"first_name\":" + Quote(first));
            }
            else if (field == "last_name")
            {
                members.Add("\"last_name\":" + Quote(last));
            }
            else if (field == "friends")
            {
                members.Add("\"friends\":{\"data\":[]}");
            }
        }
        return "{" + string.Join(",", members) + "}";
    }

    // A JSON string; spaces are written as \u0020 so the text holds none (the publisher SDK's
    // callbacks split on spaces).
    internal static string Quote(string s)
    {
        StringBuilder sb = new StringBuilder("\"");
        foreach (char c in s ?? "")
        {
            if (c == '"' || c == '\\')
            {
                sb.Append('\\').Append(c);
            }
            else if (c <= ' ' || c > '~')
            {
                sb.Append("\\u").Append(((int)c).ToString("x4"));
            }
            else
            {
                sb.Append(c);
            }
        }
        return sb.Append('"').ToString();
    }
}

// Delivers the SDK's answers on the next frame, from a hidden object kept across scenes.
internal class FacebookDispatcher : MonoBehaviour
{
    private static FacebookDispatcher instance;
    private static List<Action> pending = new List<Action>();

    internal static void Post(Action action)
    {
        pending.Add(action);
        if (instance == null)
        {
            GameObject go = new GameObject("UnityFacebookSDKPlugin");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<FacebookDispatcher>();
        }
    }

    // Answers still waiting die with the world that asked for them.
    void OnDestroy()
    {
        if (instance == this)
        {
            pending.Clear();
        }
    }

    void Update()
    {
        List<Action> now = pending;
        pending = new List<Action>();
        foreach (Action action in now)
        {
            action();
        }
    }
}
