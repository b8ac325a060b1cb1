/// <summary>
/// The publisher-platform login of this session: the game account id once the game login is done
/// (isGame), and whether the Facebook profile has been fetched (isFBData).
/// </summary>
public class AuthCymevelData
{
    public string uid = string.Empty;
    public bool isGame = false;
    public bool isFBData = false;
    /// <summary>
    /// The kind of account the game server reports for the player.
    /// </summary>
    public JoyAccountType accountType = JoyAccountType.EXPRESS;
}

/// <summary>
/// Platform settings, read from Resources "Config/CymevelConfig".
/// </summary>
public class CymevelConfig
{
    public CymevelShareConfig share = new CymevelShareConfig();
}

/// <summary>
/// Facebook share texts; each *ShareDesc may hold string.Format placeholders.
/// </summary>
public class CymevelShareConfig
{
    public string bindShareUrl = string.Empty;
    public string bindShareName = string.Empty;
    public string bindShareDesc = string.Empty;
    public string bindSharePicUrl = string.Empty;
    public string pvpShareUrl = string.Empty;
    public string pvpShareName = string.Empty;
    public string pvpShareDesc = string.Empty;
    public string pvpSharePicUrl = string.Empty;
    public string blackjackShareUrl = string.Empty;
    public string blackjackShareName = string.Empty;
    public string blackjackShareDesc = string.Empty;
    public string blackjackSharePicUrl = string.Empty;
}
