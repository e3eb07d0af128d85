using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps global state (App.game), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One run of the game as the player starts it: its own data folder (config.txt pointing at
    /// the stand-in server started here, static.db), the start scene, frames on demand.
    /// </summary>
    sealed class GameRun : IDisposable
    {
        public readonly GameServer.Server Server;
        public readonly List<string> Log = new List<string>();
        readonly string root;

        public GameRun(Action<GameServer.Server> replies = null)
        {
            Engine.Reset();
            root = Path.Combine(Path.GetTempPath(), "gamerun-" + Guid.NewGuid().ToString("N"));
            string data = Path.Combine(root, "bin", "res", "mac");
            Directory.CreateDirectory(Path.Combine(root, "replies"));
            Directory.CreateDirectory(data);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "bin", "res", "mac", "static.db"), Path.Combine(data, "static.db"));
            Server = new GameServer.Server(0, 0, Path.Combine(root, "replies"));
            replies?.Invoke(Server);
            Server.Start();
            File.WriteAllText(Path.Combine(root, "config.txt"), "127.0.0.1\n" + Server.HttpPort + "\n");
            Application.logMessageReceived += OnLog;
            Host.Start(root);
        }

        void OnLog(string text, string stack, LogType type)
        {
            Log.Add(type + ": " + text);
        }

        /// <summary>Runs frames until the condition holds (network answers take real time); false after 10 s.</summary>
        public bool RunUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 10000)
            {
                Host.Frames(1);
                if (condition()) return true;
                System.Threading.Thread.Sleep(1);
            }
            return false;
        }

        public static void Reply<T>(GameServer.Server server, int package, int sub, T message)
        {
            server.Replies[(package, sub)] = new List<(int, object)> { (GameServer.Server.Id(package, sub), message) };
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            GameObject main = GameObject.Find("main");
            if (main != null) UnityEngine.Object.DestroyImmediate(main);
            Server.Stop();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }
}
