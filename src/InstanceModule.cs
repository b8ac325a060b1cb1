/*
 * Sends a GetRankAndScore notification while the connecting UI is shown, and listens for that same
 * notification from OnLoad until OnRelease. The listener's body is empty, so received
 * notifications produce no effect here.
 */
using System;
using SolnoVia;
using LitJson;
using UnityEngine;
using Object = System.Object;

public class InstanceModule : BaseObject
{
    public InstanceModule ()
    {
        AutoRegisterToModuleManager = true;
    }

    protected override void OnLoad()
    {
        base.OnLoad();
        MessageController.Instance.AddNotification("GetRankAndScore", InstanceResponse);
    }
    
    protected override void OnRelease()
    {
        base.OnRelease();
        MessageController.Instance.RemoveNotification("GetRankAndScore", InstanceResponse);
    }
    
    public void InstanceRequest()
    {
        UIManager.GetInstance().OpenConnectingUI();
        
        Notification notification = new Notification("GetRankAndScore", this, null);
        notification.Send(true);
    }

    private void InstanceResponse(Notification notify)
    {

    }
}
