namespace BlackJack
{
    /// <summary>
    /// The dealer has played and bets are settled (room state E_ST_AWARD): no more turns.
    /// </summary>
    public class BalanceState : FSMState
    {
        private static BalanceState s_Instance;

        public static BalanceState Instance()
        {
            if (s_Instance == null)
                s_Instance = new BalanceState();
            return s_Instance;
        }

        public override void Enter(object owner)
        {
            GameScene scene = (GameScene)owner;
            scene.IsMyTurn = false;
            MainGameUI ui = TableUI();
            if (ui != null)
            {
                ui.RefreshPlayer();
                ui.ShowOrHideButtons();
            }
        }
    }
}
