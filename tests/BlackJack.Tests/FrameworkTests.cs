/*
 * Checks two framework rules on a running game started by GameHarness: a module's lifecycle and
 * timer, and what a notification does when one of its listeners removes itself. The first test
 * takes a Probe through Load, stepped frames, a countdown that is already due and unregistration.
 * Frames are advanced with PlayerLoop.Step by Host.FrameTime rather than by waiting. The second
 * test registers two handlers under one name, sends the notification twice and checks the order
 * the handlers ran in.
 */
using System;
using System.Collections.Generic;
using Player;
using UnityEngine;
using Xunit;

namespace BlackJack.Tests
{
    /// <summary>
    /// The framework rules the jobs rest on, on a running game.
    /// </summary>
    public class FrameworkTests
    {
        /// <summary>
        /// Records each state it enters and counts its frame updates and finished countdowns, so
        /// the test can read its lifecycle from outside.
        /// </summary>
        class Probe : BaseObject, IUpdate
        {
            public readonly List<EnumObjectState> States = new List<EnumObjectState>();
            public int Updates;
            public int Finished;

            public Probe()
            {
                // Set before Load; the test then expects Load alone to have put the probe into
                // ModuleManager, where GetModule<Probe> finds it.
                AutoRegisterToModuleManager = true;
                // Only the new state is kept, so after Load the list reads Loading then Ready.
                StateChanged += (sender, newState, oldState) => States.Add(newState);
            }

            public void OnUpdate(float deltaTime)
            {
                Updates++;
            }

            public EnumUpdateOrder Order
            {
                get { return EnumUpdateOrder.First; }
            }

            /// <summary>
            /// Passed as the countdown callback; Finished counts how often it ran, which must come
            /// to exactly one.
            /// </summary>
            public void Done(BaseObject obj)
            {
                Finished++;
            }
        }

        [Fact]
        public void ModuleLoadsRegistersUpdatesAndItsTimerFinishesOnce()
        {
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                Probe probe = new Probe();

                probe.Load();
                Assert.Equal(new[] { EnumObjectState.Loading, EnumObjectState.Ready }, probe.States);
                Assert.Same(probe, ModuleManager.Instance.GetModule<Probe>());
                // A single stepped frame must already reach OnUpdate; the check only needs a count
                // above zero.
                PlayerLoop.Step(Host.FrameTime);
                Assert.True(probe.Updates > 0);

                // Already due by the server's clock: Game.CountdownComputing runs it on its next tick.
                DateTime due = new DateTime(1970, 1, 1).AddSeconds(Game.Instance.GetCurrentServerTime() - 1);
                // The due time is one second before the server's current time, counted from the
                // epoch base, so it is already past when added.
                probe.AddTimeCountdown(due, probe.Done);
                // Seventy-five frames leave the countdown room to fire; a Finished above one would
                // show it firing on several ticks, and TimeList must be empty afterwards.
                for (int i = 0; i < 75; i++)
                    PlayerLoop.Step(Host.FrameTime);
                Assert.Equal(1, probe.Finished);
                Assert.Empty(probe.TimeList);

                // After unregistering, GetModule finds nothing, the last state recorded is None,
                // and one more frame must leave Updates unchanged.
                ModuleManager.Instance.UnRegisterModule(probe);
                Assert.Null(ModuleManager.Instance.GetModule<Probe>());
                Assert.Equal(EnumObjectState.None, probe.States[probe.States.Count - 1]);
                int updates = probe.Updates;
                PlayerLoop.Step(Host.FrameTime);
                Assert.Equal(updates, probe.Updates);
            }
        }

        [Fact]
        public void AListenerThatRemovesItselfDoesNotKeepTheNextFromTheNotification()
        {
            // On a running game: the host keeps the game's statics as the first start found them.
            using (GameHarness game = new GameHarness())
            {
                game.StartInLobby();
                List<string> heard = new List<string>();
                ControllerHandler once = null;
                // once is declared null first so that the lambda can name itself when it removes
                // its own registration.
                once = notify =>
                {
                    heard.Add("once");
                    MessageController.Instance.RemoveNotification("framework_test", once);
                };
                ControllerHandler always = notify => heard.Add("always");
                MessageController.Instance.AddNotification("framework_test", once);
                MessageController.Instance.AddNotification("framework_test", always);

                // The first send must still reach always after once has removed itself
                // mid-dispatch, and the second reaches only always, giving once, always, always.
                MessageController.Instance.SendNotification("framework_test", this);
                MessageController.Instance.SendNotification("framework_test", this);

                Assert.Equal(new[] { "once", "always", "always" }, heard);
            }
        }

    }
}
