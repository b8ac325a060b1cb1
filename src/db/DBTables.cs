namespace db
{
    /// <summary>
    /// Device-wide settings and account of the local database (login.json).
    /// </summary>
    public class LoginTable
    {
        public bool Sound = true;
        public bool EffectSound = true;
        /// <summary>
        /// Facebook id of the last Facebook login; empty means log in as guest.
        /// </summary>
        public string FBID = string.Empty;
        public int ServerIdx = 0;
        /// <summary>
        /// This install's guest account name, made once when the table is created.
        /// </summary>
        public string Acc = string.Empty;
        public int ExitHomeCount = 0;
    }

    /// <summary>
    /// Per-player flags (player_&lt;pid&gt;.json).
    /// </summary>
    public class PlayerTable
    {
        /// <summary>
        /// The Facebook first-bind reward is pending.
        /// </summary>
        public bool FirstBindFB = false;
    }

    /// <summary>
    /// A paid Google purchase not yet credited by the game server (googlepay.json).
    /// </summary>
    public class GooglePay
    {
        public string orderId = string.Empty;
        public string sku = string.Empty;
        public string accountId = string.Empty;
    }
}
