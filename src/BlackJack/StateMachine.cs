namespace BlackJack
{
    /// <summary>
    /// The table's round phase as the client follows it. GameScene sets CurrentState when the server
    /// reports a new room state; the old state is exited and the new one entered. SMUpdate steps the
    /// current state each frame.
    /// </summary>
    public class StateMachine
    {
        private object m_Owner;
        private FSMState m_CurrentState;

        public StateMachine(object owner)
        {
            m_Owner = owner;
        }

        public FSMState CurrentState
        {
            get { return m_CurrentState; }
            set
            {
                if (m_CurrentState != null)
                    m_CurrentState.Exit(m_Owner);
                m_CurrentState = value;
                if (m_CurrentState != null)
                    m_CurrentState.Enter(m_Owner);
            }
        }

        public void SMUpdate(float elapsedSeconds)
        {
            if (m_CurrentState != null)
                m_CurrentState.Execute(m_Owner, elapsedSeconds);
        }
    }
}
