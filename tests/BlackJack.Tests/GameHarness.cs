extern alias server;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Player;
using UnityEngine;
using Xunit;

// The engine and the game keep their state in statics: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlackJack.Tests
{
    /// <summary>
    /// The server stand-in on free loopback ports and the game started through the host's own code.
    /// Frames are stepped; the wall clock only bounds how long the network may take.
    /// </summary>
    public sealed class GameHarness : IDisposable
    {
        public readonly server::GameServer.GameServer Server = new server::GameServer.GameServer();
        public readonly string DataPath = Path.Combine(Path.GetTempPath(), "bj-test-" + Guid.NewGuid().ToString("N"));

        public GameHarness()
        {
            Server.Start(0, 0);
        }

        public void StartGame()
        {
            Host.Start(DataPath, Server.HttpBase);
        }

        /// <summary>
        /// Starts the game and waits until the lobby shows the player.
        /// </summary>
        public void StartInLobby()
        {
            StartGame();
            Assert.True(Until(() => Label("CasinoMainGUI/LblName") != null), Host.Show());
        }

        public bool Until(Func<bool> condition, double seconds = 30)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                    return false;
                PlayerLoop.Step(Host.FrameTime);
                Thread.Sleep(1);
            }
            return true;
        }

        public string Label(string path)
        {
            GameObject go = Host.Find(path);
            UILabel label = go == null ? null : go.GetComponent<UILabel>();
            return label == null ? null : label.text;
        }

        public server::GameServer.Player Me
        {
            get
            {
                lock (Server.State.Sync)
                {
                    foreach (server::GameServer.Player player in Server.State.Players.Values)
                        return player;
                }
                return null;
            }
        }

        public void Dispose()
        {
            PlayerLoop.Reset();
            Server.Stop();
            try
            {
                Directory.Delete(DataPath, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
