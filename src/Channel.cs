/// <summary>
/// Account channel of a player (channel_id); a Facebook account has 10.
/// </summary>
public enum Channel
{
    CHANNEL_FACEBOOK = 10,
}
