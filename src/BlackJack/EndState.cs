namespace BlackJack
{
    /// <summary>
    /// The round is over (room state E_ST_END): players show their results until betting reopens.
    /// </summary>
    public class EndState : FSMState
    {
        private static EndState s_Instance;

        public static EndState Instance()
        {
            if (s_Instance == null)
                s_Instance = new EndState();
            return s_Instance;
        }

        public override void Enter(object owner)
        {
            GameScene scene = (GameScene)owner;
            scene.IsMyTurn = false;
            scene.LastTurn = 0;
            MainGameUI ui = TableUI();
            if (ui != null)
            {
                ui.RefreshPlayer();
                ui.ShowOrHideButtons();
            }
        }
    }
}
