namespace BlackJack
{
    /// <summary>
    /// Betting is open (room state E_ST_PUTPOUR): nobody has a turn yet, and the next hit goes to the
    /// first hand.
    /// </summary>
    public class StartState : FSMState
    {
        private static StartState s_Instance;

        public static StartState Instance()
        {
            if (s_Instance == null)
                s_Instance = new StartState();
            return s_Instance;
        }

        public override void Enter(object owner)
        {
            GameScene scene = (GameScene)owner;
            scene.IsMyTurn = false;
            scene.LastTurn = 0;
            scene.IsHitHandCard = true;
            MainGameUI ui = TableUI();
            if (ui != null)
                ui.ShowOrHideButtons();
        }
    }
}
