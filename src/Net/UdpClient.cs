namespace Net
{
    /// <summary>
    /// The game's UDP side. Nothing in the client sends or receives over UDP, so it holds no socket
    /// or thread; Game.OnDestroy stops it together with TcpClient.
    /// </summary>
    public class UdpClient
    {
        private static UdpClient s_Instance;

        public static UdpClient GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new UdpClient();
            return s_Instance;
        }

        public void CloseThreads()
        {
            // No UDP thread is ever started.
        }
    }
}
