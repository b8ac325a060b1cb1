namespace BlackJack
{
    /// <summary>
    /// One state of the table's StateMachine. The owner is the GameScene the machine belongs to.
    /// </summary>
    public abstract class FSMState
    {
        public virtual void Enter(object owner)
        {
        }

        public virtual void Execute(object owner, float elapsedSeconds)
        {
        }

        public virtual void Exit(object owner)
        {
        }

        /// <summary>
        /// The table HUD, or null while it is not open.
        /// </summary>
        protected static MainGameUI TableUI()
        {
            return UIManager.GetInstance().GetUI<MainGameUI>(EnumUIType.MainGameGUI);
        }
    }
}
