// The start: plays the Unity player's part (boots the engine, loads the boot scene, runs the player loop, prints the log).
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityStandIn;

namespace Player
{
    public static class Program
    {
        // --frames N stops after N frames; without it the loop runs in real time until the game quits.
        public static int Main(string[] args)
        {
            int frames = -1;
            int at = Array.IndexOf(args, "--frames");
            if (at >= 0 && (at + 1 >= args.Length || !int.TryParse(args[at + 1], out frames)))
            {
                Console.Error.WriteLine("usage: Player [--frames N]");
                return 2;
            }

            Engine.Boot(typeof(StartWithIt).Assembly);
            Engine.ResourceRoots.Add(Path.Combine(AppContext.BaseDirectory, "Resources"));
            Engine.LogSink = (message, type) => Console.WriteLine(type == LogType.Log ? message : type + ": " + message);
            BootScene.Load();

            for (int frame = 0; !Engine.QuitRequested && frame != frames; frame++)
            {
                Engine.Frame();
                if (frames < 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(Engine.FrameTime));
                }
            }
            Console.WriteLine(Engine.QuitRequested ? "Quit after " + Time.frameCount + " frames." : "Stopped after " + Time.frameCount + " frames.");
            return Engine.ExitCode;
        }
    }
}
