/// <summary>
/// The game server chosen on the (legacy) server list; its URL is where data files are fetched.
/// </summary>
public class GamePlatform
{
    private static GamePlatform instance = null;

    private ServerInfo currentServer = null;

    public static GamePlatform GetInstance()
    {
        if (instance == null)
        {
            instance = new GamePlatform();
        }
        return instance;
    }

    /// <summary>
    /// Picks a server of LoginData.dicAllServer; an unknown id leaves no server chosen.
    /// </summary>
    public void SetPlatform(int serverId)
    {
        LoginData.Instance().dicAllServer.TryGetValue(serverId, out currentServer);
    }

    public void SetDefaultPlatform()
    {
        currentServer = null;
    }

    /// <summary>
    /// The chosen server's URL, or an empty string when none is chosen (nothing to download).
    /// </summary>
    public string GetDataServerAddress()
    {
        if (currentServer == null || currentServer.Url == null)
        {
            return string.Empty;
        }
        return currentServer.Url;
    }
}
