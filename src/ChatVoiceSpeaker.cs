using UnityEngine;

/// <summary>
/// Marks the room chat's voice object: USpeaker.Get(speaker) finds the uSpeak component beside it,
/// which plays received voice messages.
/// </summary>
public class ChatVoiceSpeaker : MonoBehaviour
{
}
