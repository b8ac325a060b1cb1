/// <summary>
/// Account channel of a player (channel_id); the code compares it with 10 for Facebook throughout.
/// </summary>
public enum Channel
{
    CHANNEL_FACEBOOK = 10,
}
