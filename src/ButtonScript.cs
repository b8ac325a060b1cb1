using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Forwards NGUI's events on its GameObject (OnClick) to the handler registered for the event,
/// with the two parameters given at registration. Added by UIManager.SetButtonEventHandler.
/// </summary>
public class ButtonScript : MonoBehaviour
{
    private class HandlerData
    {
        public OnTouchButtonHandler handler;
        public int param1;
        public int param2;
    }

    private Dictionary<EnumButtonEvent, HandlerData> handlers = new Dictionary<EnumButtonEvent, HandlerData>();

    /// <summary>
    /// Replaces any handler already set for the event.
    /// </summary>
    public void SetButtonScriptHandler(EnumButtonEvent buttonEvent, OnTouchButtonHandler handler, int param1, int param2)
    {
        HandlerData data = new HandlerData();
        data.handler = handler;
        data.param1 = param1;
        data.param2 = param2;
        handlers[buttonEvent] = data;
    }

    /// <summary>
    /// The handler takes int parameters, so param1 is truncated.
    /// </summary>
    public void SetButtonScriptHandler(EnumButtonEvent buttonEvent, OnTouchButtonHandler handler, float param1, int param2)
    {
        SetButtonScriptHandler(buttonEvent, handler, (int)param1, param2);
    }

    public void RemoveButtonScriptHandler(EnumButtonEvent buttonEvent)
    {
        handlers.Remove(buttonEvent);
    }

    public void RemoveButtonScriptAllHandler()
    {
        handlers.Clear();
    }

    /// <summary>
    /// NGUI sends OnClick to the clicked object.
    /// </summary>
    void OnClick()
    {
        Fire(EnumButtonEvent.OnClick, null);
    }

    private void Fire(EnumButtonEvent buttonEvent, object args)
    {
        HandlerData data;
        if (handlers.TryGetValue(buttonEvent, out data) && data.handler != null)
        {
            data.handler(this, args, data.param1, data.param2);
        }
    }
}
