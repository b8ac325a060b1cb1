/*
 * Registers two handlers that print the notification content, one for "update" and one for "a";
 * Update does nothing.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
    void Start()
    {
        MessageController.Instance.AddNotification("update", new ControllerHandler(Handler));
        MessageController.Instance.AddNotification("a", new ControllerHandler(Handler2));
    }

    void Handler2(Notification notify)
    {
        print(notify.Content.ToString());//打印调用内容
    }

    void Handler(Notification notify)
    {
        print(notify.Content.ToString());//打印调用内容
    }

    void Update()
    {

    }
}
