namespace BlackJack
{
    /// <summary>
    /// Players act in turn (room state E_ST_DETEMINE); BJ_TR names whose turn it is.
    /// </summary>
    public class DetermineState : FSMState
    {
        private static DetermineState s_Instance;

        public static DetermineState Instance()
        {
            if (s_Instance == null)
                s_Instance = new DetermineState();
            return s_Instance;
        }

        public override void Enter(object owner)
        {
            MainGameUI ui = TableUI();
            if (ui != null)
            {
                ui.RefreshPlayer();
                ui.ShowOrHideButtons();
            }
        }
    }
}
