using System;

using UnityEngine;

public static class Config
{
    public static string Version = string.Empty;
    public static IGame Game{ get;set; }
    public static bool IsDebug = true;
    public static string Language { get; set; }
    // Where the server list and the notices are fetched; the player that starts the game sets them.
    public static string ServerListUrl = "http://203.0.113.10/serverlist.xml";
    public static string NoticeUrl = "http://notice.example/notice.xml";

    /// <summary>
    /// Raises LoadOK right away; nothing is loaded here.
    /// </summary>
    public static void Load()
    {
        Notification notify = new Notification("LoadOK", null, null);
        notify.Send(true, true, null);

    }

}
