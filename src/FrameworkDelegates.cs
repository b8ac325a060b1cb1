/*
 * Delegate types for the framework's events and callbacks: state and GameState changes, timers,
 * notifications, button clicks and loaded pictures.
 */
using UnityEngine;

public delegate void StateChangedHandler(object sender, EnumObjectState newState, EnumObjectState oldState);

public delegate void DataChangedHandler(string key, object newValue, object oldValue, EnumOperation operation);

public delegate void TimeFinishHandler(BaseObject obj);

public delegate void ControllerHandler(Notification notify);

/// <summary>
/// param1 and param2 carry the integers passed to UIManager.SetButtonEventHandler, such as
/// MainGameUI's seat or chip index.
/// </summary>
public delegate void OnTouchButtonHandler(ButtonScript obj, object args, int param1, int param2);

public delegate void LoadPictureCallback(Texture texture, ulong id, string usrID);
