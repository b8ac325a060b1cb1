using System;
using System.Collections.Generic;

/// <summary>
/// An object Game calls every frame once registered.
/// </summary>
public interface IUpdate
{
    void OnUpdate(float deltaTime);
    EnumUpdateOrder Order { get; }
}

/// <summary>
/// The session's key/value store; every change is reported through GameStateDataChanged.
/// </summary>
public interface IGameState
{
    object this[string key] { get; set; }
    event DataChangedHandler GameStateDataChanged;
    event StateChangedHandler StateChanged;
    void Load();
}

public interface ILoad
{
    void Load();
}

/// <summary>
/// A screen that loads a scene and reports when it is done.
/// </summary>
public interface ILoaded
{
    void Load(SceneData data);
    event EventHandler<EventArgs> LoadCompleted;
}

public interface IScene
{
    string FileName { get; set; }
}

/// <summary>
/// A module that takes data sent by the login server.
/// </summary>
public interface ILoadServerSourceData
{
    void LoadServerSource(Dictionary<string, object> jsonData);
    void ResetServerSource();
}
