using System;

/// <summary>
/// Event arguments of the framework's load-completed events.
/// </summary>
public class ExtEventArgs : EventArgs
{
    public ExtEventArgs()
    {
    }
}
