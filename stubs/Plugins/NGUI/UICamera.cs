// Stands in for NGUI's UICamera: the UI's event camera. currentCamera is the camera of the last
// UICamera enabled (headless, events reach objects by the host's messages, not by rays).
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static Camera currentCamera = null;

    void OnEnable()
    {
        Camera cam = GetComponent<Camera>();
        if (cam != null)
        {
            currentCamera = cam;
        }
    }
}
