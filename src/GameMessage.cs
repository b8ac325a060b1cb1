/// <summary>
/// Short on-screen messages, shown by BoradMessageUI through its board_* notifications.
/// </summary>
public class GameMessage
{
    /// <summary>
    /// A floating tip.
    /// </summary>
    public static void ShowMessage(string message)
    {
        new Notification("board_message", null, message).Send();
    }

    /// <summary>
    /// The "+ money" reward animation.
    /// </summary>
    public static void ShowAddMoney(long money)
    {
        new Notification("board_money", null, money).Send();
    }

    /// <summary>
    /// The scrolling system banner.
    /// </summary>
    public static void ShowSystemInfo(string message)
    {
        new Notification("board_system", null, message).Send();
    }
}
