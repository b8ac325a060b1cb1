using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using UnityEngine;

/// <summary>
/// Helpers for Facebook Graph API answers: profile and friend fields, and picture requests.
/// </summary>
public class FaceBookUtil
{
    /// <summary>
    /// The top-level fields of a profile ("id", "first_name", "gender", ...) as text; "picture" is
    /// its URL. Empty when the answer is not a JSON object.
    /// </summary>
    public static Dictionary<string, string> DeserializeJSONProfile(string json)
    {
        JsonData data = Parse(json);
        if (data == null || !data.IsObject)
            return new Dictionary<string, string>();
        return Fields(data);
    }

    /// <summary>
    /// The entries of the answer's "friends.data" list, each a Dictionary&lt;string, string&gt; of its
    /// fields.
    /// </summary>
    public static List<object> DeserializeJSONFriends(string json)
    {
        List<object> friends = new List<object>();
        JsonData data = Parse(json);
        if (data == null || !data.IsObject || !data.Keys.Contains("friends"))
            return friends;
        JsonData friendsData = data["friends"];
        if (!friendsData.IsObject || !friendsData.Keys.Contains("data") || !friendsData["data"].IsArray)
            return friends;
        JsonData list = friendsData["data"];
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].IsObject)
                friends.Add(Fields(list[i]));
        }
        return friends;
    }

    /// <summary>
    /// The URL in a picture answer ({"data": {"url": ...}}), or null.
    /// </summary>
    public static string DeserializePictureURLString(string json)
    {
        JsonData data = Parse(json);
        if (data == null || !data.IsObject)
            return null;
        return PictureUrl(data);
    }

    /// <summary>
    /// The Graph API path of a user's picture, answered as JSON (redirect=false) so that its URL can
    /// be read with DeserializePictureURLString.
    /// </summary>
    public static string GetPictureURL(string facebookID, int? width = null, int? height = null,
        string type = null)
    {
        StringBuilder url = new StringBuilder("/" + facebookID + "/picture?redirect=false");
        if (width != null)
            url.Append("&width=").Append(width.Value);
        if (height != null)
            url.Append("&height=").Append(height.Value);
        if (type != null)
            url.Append("&type=").Append(type);
        return url.ToString();
    }

    public static void LogError(string message)
    {
        Debug.LogError("Facebook: " + message);
    }

    private static JsonData Parse(string json)
    {
        if (string.IsNullOrEmpty(json))
            return null;
        return JsonMapper.ToObject(json);
    }

    private static Dictionary<string, string> Fields(JsonData obj)
    {
        Dictionary<string, string> fields = new Dictionary<string, string>();
        foreach (string key in obj.Keys)
        {
            JsonData value = obj[key];
            if (value == null)
                continue;
            if (key == "picture" && value.IsObject)
            {
                string url = PictureUrl(value);
                if (url != null)
                    fields[key] = url;
            }
            else if (!value.IsObject && !value.IsArray)
            {
                fields[key] = value.ToString();
            }
        }
        return fields;
    }

    private static string PictureUrl(JsonData picture)
    {
        if (!picture.Keys.Contains("data"))
            return null;
        JsonData inner = picture["data"];
        if (inner == null || !inner.IsObject || !inner.Keys.Contains("url"))
            return null;
        return inner["url"].ToString();
    }
}
