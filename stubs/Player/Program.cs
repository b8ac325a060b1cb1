// Stand-in for the Unity player: runs the game at 30 frames a second and reads one command a line:
// show, click PATH, type PATH TEXT, drag PATH, wait SECONDS, quit. Options: --data DIR,
// --server URL, --facebook ID NAME, --debug.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = Path.Combine(Environment.CurrentDirectory, "player-data");
            string server = "http://127.0.0.1:8080/";
            // --facebook ID NAME: the account the Facebook sign-in stand-in accepts.
            string facebookId = null, facebookName = null;
            // --debug: GameDebug logs at its DEBUG level, as in a development build.
            bool debug = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--debug")
                    debug = true;
                else if (args[i] == "--data" && i + 1 < args.Length)
                    data = args[++i];
                else if (args[i] == "--server" && i + 1 < args.Length)
                    server = args[++i];
                else if (args[i] == "--facebook" && i + 2 < args.Length)
                {
                    facebookId = args[++i];
                    facebookName = args[++i];
                }
            }

            BlockingCollection<string> commands = new BlockingCollection<string>();
            Thread reader = new Thread(delegate()
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    commands.Add(line);
                commands.CompleteAdding();
            });
            reader.IsBackground = true;

            Host.Start(data, server, debug);
            FB.SignInAs(facebookId, facebookName);
            reader.Start();
            Stopwatch clock = Stopwatch.StartNew();
            double next = 0;
            double waitUntil = 0;
            while (true)
            {
                string command;
                if (clock.Elapsed.TotalSeconds >= waitUntil && commands.TryTake(out command))
                {
                    string[] words = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    string verb = words.Length > 0 ? words[0] : "";
                    if (verb == "quit")
                        break;
                    else if (verb == "show")
                        Console.Write(Host.Show());
                    else if (verb == "click" && words.Length > 1)
                        Console.WriteLine(Host.Click(words[1]) ? "clicked " + words[1] : "no object " + words[1]);
                    else if (verb == "type" && words.Length > 2)
                        Console.WriteLine(Host.Type(words[1], words[2]) ? "typed into " + words[1] : "no input " + words[1]);
                    else if (verb == "drag" && words.Length > 1)
                        Console.WriteLine(Host.Drag(words[1]) ? "dragged " + words[1] : "nothing to centre on at " + words[1]);
                    else if (verb == "wait" && words.Length > 1)
                        waitUntil = clock.Elapsed.TotalSeconds + double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
                    else if (verb.Length > 0)
                        Console.WriteLine("commands: show, click PATH, type PATH TEXT, drag PATH, wait SECONDS, quit");
                    continue;
                }
                if (commands.IsCompleted && clock.Elapsed.TotalSeconds >= waitUntil)
                    break;
                double now = clock.Elapsed.TotalSeconds;
                if (now < next)
                {
                    Thread.Sleep(Math.Max(1, (int)((next - now) * 1000)));
                    continue;
                }
                next = now + Host.FrameTime;
                // Each frame hands PlayerLoop.Step the fixed FrameTime, however much real time has
                // passed, and a late frame is not made up because next counts on from now; the
                // Unity player instead measures each frame's real duration for Time.deltaTime.
                PlayerLoop.Step(Host.FrameTime);
            }
            Application.Quit();
            return 0;
        }
    }
}
