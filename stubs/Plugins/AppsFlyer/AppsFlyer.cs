// Stands in for the AppsFlyer SDK: tracking calls are accepted and dropped.
using System.Collections.Generic;
using UnityEngine;

public class AppsFlyer : MonoBehaviour
{
    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
    }
}
