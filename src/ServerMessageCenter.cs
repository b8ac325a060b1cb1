/*
 * An empty class with only a parameterless constructor and no state.
 */
using System.Security.AccessControl;

public class ServerMessageCenter
{
    public ServerMessageCenter()
    {

    }
    
}
