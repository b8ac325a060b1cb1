using System;

using UnityEngine;

public static class Config
{
    public static string Version = string.Empty;
    public static IGame Game{ get;set; }
    public static bool IsDebug = true;
    public static string Language { get; set; }

    /// <summary>
    /// Raises LoadOK right away; nothing is loaded here.
    /// </summary>
    public static void Load()
    {
        Notification notify = new Notification("LoadOK", null, null);
        notify.Send(true, true, (EventHandler)null);

    }

}
