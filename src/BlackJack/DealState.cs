namespace BlackJack
{
    /// <summary>
    /// The first cards are dealt (room state E_ST_DEAL). From here to the next betting round the
    /// scene counts as started, so room-state updates refresh the table instead of rebuilding it.
    /// </summary>
    public class DealState : FSMState
    {
        private static DealState s_Instance;

        public static DealState Instance()
        {
            if (s_Instance == null)
                s_Instance = new DealState();
            return s_Instance;
        }

        public override void Enter(object owner)
        {
            GameScene scene = (GameScene)owner;
            scene.IsStart = true;
            MainGameUI ui = TableUI();
            if (ui != null)
            {
                ui.RefreshPlayer();
                ui.ShowOrHideButtons();
            }
        }
    }
}
