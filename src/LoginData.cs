/*
 * Holds the name/password login's account data in one lazily created shared instance, filled from
 * parsed JSON dictionaries. SetLoginUserData fills the player id, the server list and the
 * last-played character. SetPlayerName and SetUniqueKey each set one string from their own
 * dictionaries. GamePlatform.SetPlatform picks its server from dicAllServer, so that list must be
 * filled before a server is chosen.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Account data of the legacy name/password login: the player's id and name, the servers offered
/// and the character on the last server.
/// </summary>
public class LoginData
{
    private static LoginData instance = null;

    public string PlayerId = string.Empty;
    public string PlayerName = string.Empty;
    public string UniqueKey = string.Empty;
    /// <summary>
    /// Keyed by ServerID; GamePlatform looks servers up here.
    /// </summary>
    public Dictionary<int, ServerInfo> dicAllServer = new Dictionary<int, ServerInfo>();
    /// <summary>
    /// Stays null until a response has "lastServer", and keeps its old value when a later one lacks
    /// it.
    /// </summary>
    public LoginServerInfo loginServerInfo = null;

    public static LoginData Instance()
    {
        if (instance == null)
        {
            instance = new LoginData();
        }
        return instance;
    }

    /// <summary>
    /// Reads "playerId", "serverList" (entries with url, status, recommend, serverId, serverName)
    /// and "lastServer" (jobId, level, serverId, nickName).
    /// </summary>
    public void SetLoginUserData(Dictionary<string, object> jd)
    {
        if (jd == null)
        {
            return;
        }
        PlayerId = GetString(jd, "playerId");
        // Cleared first, so only the latest list remains; a missing "serverList" leaves it empty.
        dicAllServer.Clear();
        List<object> servers = Get(jd, "serverList") as List<object>;
        if (servers != null)
        {
            foreach (object item in servers)
            {
                Dictionary<string, object> server = item as Dictionary<string, object>;
                if (server == null)
                {
                    continue;
                }
                ServerInfo info = new ServerInfo(GetString(server, "url"), GetInt(server, "status"), GetInt(server, "recommend"), GetInt(server, "serverId"), GetString(server, "serverName"));
                // Two entries with the same serverId: the later one wins.
                dicAllServer[info.ServerID] = info;
            }
        }
        Dictionary<string, object> last = Get(jd, "lastServer") as Dictionary<string, object>;
        if (last != null)
        {
            loginServerInfo = new LoginServerInfo(GetInt(last, "jobId"), GetInt(last, "level"), GetInt(last, "serverId"), GetString(last, "nickName"));
        }
    }

    public void SetPlayerName(Dictionary<string, object> jd)
    {
        if (jd != null)
        {
            PlayerName = GetString(jd, "playerName");
        }
    }

    public void SetUniqueKey(Dictionary<string, object> jd)
    {
        if (jd != null)
        {
            UniqueKey = GetString(jd, "uniqueKey");
        }
    }

    private static object Get(Dictionary<string, object> jd, string key)
    {
        object value;
        jd.TryGetValue(key, out value);
        return value;
    }

    private static string GetString(Dictionary<string, object> jd, string key)
    {
        object value = Get(jd, key);
        // A missing key or null value gives an empty string; a number 5 gives "5".
        return value == null ? string.Empty : value.ToString();
    }

    private static int GetInt(Dictionary<string, object> jd, string key)
    {
        object value = Get(jd, key);
        // A missing key gives 0; a double 3.7 gives 4; a non-numeric string throws
        // FormatException.
        return value == null ? 0 : Convert.ToInt32(value);
    }
}
