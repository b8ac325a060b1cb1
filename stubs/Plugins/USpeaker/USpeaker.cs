// Stands in for uSpeak's USpeaker (voice chat): plays nothing; keeps the voice data it receives
// in `received`, in order.
using System.Collections.Generic;
using UnityEngine;

public class USpeaker : MonoBehaviour
{
    public List<byte[]> received = new List<byte[]>();

    // The USpeaker on the source's GameObject (a GameObject or one of its components).
    public static USpeaker Get(Object source)
    {
        GameObject go = source as GameObject;
        if (go == null && source is Component)
        {
            go = ((Component)source).gameObject;
        }
        return go != null ? go.GetComponent<USpeaker>() : null;
    }

    public void ReceiveAudio(byte[] data)
    {
        received.Add(data);
    }
}
