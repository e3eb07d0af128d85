using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
        static GameRun current;

        /// <summary>
        /// The server answers from the replies the jobs use (stubs/GameServer/replies) unless a
        /// test gives its own in code.
        /// </summary>
        public GameRun(Action<GameServer.Server> replies = null)
        {
            Engine.Reset();
            // A fresh process has no table rows cached yet.
            foreach (Type table in typeof(Seed.s_static_info).Assembly.GetTypes())
                if (table.IsSubclassOf(typeof(Seed.s_static_info)) && !table.IsGenericType)
                    ((Seed.s_static_info)table.GetMethod("getInstance", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy).Invoke(null, null))._UnLoadAllData();
            // Nor a list row's click throttled by the last run's clock.
            NGUICommonTools.sNextClickTime = 0f;
            root = Path.Combine(Path.GetTempPath(), "gamerun-" + Guid.NewGuid().ToString("N"));
            Server = new GameServer.Server(0, 0);
            Server.Start();
            replies?.Invoke(Server);
            Host.MakeRunFolder(root, Server.HttpPort);
            Application.logMessageReceived += OnLog;
            current = this;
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

        /// <summary>Signs in as a person does (start, server, role, enter) and waits for the main city.</summary>
        public void EnterMainCity()
        {
            Assert.True(RunUntil(() => JapanLoginDialog.Instance != null && LoginMainUI.Instance != null));
            Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));
            Assert.True(Answered(this, () => LoginMainUI.Instance.serverNameLab.text.Length > 0));
            Assert.True(Host.Click("UI Root/LoginMainUI/LoginMainUI_start"));
            Assert.True(Answered(this, () => Host.Find("UI Root/ChangeCharacter") != null));
            Assert.True(Host.Click("UI Root/ChangeCharacter/ChangeCharacter_enter"));
            // Entered once the menu the server opened for the role is built.
            Assert.True(Answered(this, () => MainCityFunc.Instance != null && MainCityFunc.Instance.Arealist1.Count > 0 && Host.Find("UI Root/MainCityFunc") != null));
        }

        /// <summary>Runs until no request waits for its answer and what it shows holds.</summary>
        public static bool Answered(GameRun run, Func<bool> shown)
        {
            return run.RunUntil(() => !Seed.ConnectingFrame.islock && shown());
        }

        /// <summary>The local player, where the scene placed it; null when it stands nowhere.</summary>
        public static Seed.PlayerObject Me { get { return Seed.ObjectContainer.GetPlayerObject(Seed.App.game.localUserData.UserID); } }

        /// <summary>A scene has loaded: the local player stands in it and the loading cover is gone.</summary>
        public static bool Loaded()
        {
            return Me != null && Host.Find("LoadingWithProgressBar(Clone)") == null;
        }

        /// <summary>Back in town: its menu is up and no request is waiting for its answer.</summary>
        public static bool InTown()
        {
            return Seed.App.game.sceneMgr.State is Seed.NpcSceneState && Host.Find("UI Root/MainCityFunc") != null && !Seed.ConnectingFrame.islock;
        }

        /// <summary>A menu button of the main city, once the server's menus are built.</summary>
        public static MainIndependentItem MenuItem(GameRun run, string function)
        {
            MainIndependentItem item = null;
            Assert.True(run.RunUntil(() => (item = UnityEngine.Object.FindObjectsOfType<MainIndependentItem>().FirstOrDefault(i => i.Function == function)) != null));
            return item;
        }

        /// <summary>Touches the main city's menu button of the function, in whichever area the server put it.</summary>
        public static void Menu(GameRun run, string function)
        {
            Assert.True(Host.Click("UI Root/MainCityFunc/" + MenuItem(run, function).transform.parent.name + "/" + function));
            Host.Frames(1);
        }

        /// <summary>
        /// Opens the activity list from the town's menu and presses a join button (tag "kind,id"): a
        /// server row's ("13,8") or, for a named kind ("pve,1"), the missing prefab's.
        /// </summary>
        public static void Attend(GameRun run, string tag)
        {
            Assert.True(Host.Click("UI Root/MainCityFunc/Area1/Activity"));
            Assert.True(Answered(run, () => Seed.ActivityListFrame.Instance != null));
            Assert.True(char.IsDigit(tag[0]) ? Host.Click("UI Root/ActivityList/activity" + tag + "/join") : Host.Click("UI Root/ActivityList/ActivityList_attend", tag));
        }

        /// <summary>How many requests of the id the game has sent the server.</summary>
        public static int SentCount(GameRun run, int package, int sub)
        {
            return run.Server.Received.Count(m => m.Id == GameServer.Server.Id(package, sub));
        }

        public static bool WasSent(GameRun run, int package, int sub)
        {
            return SentCount(run, package, sub) > 0;
        }

        /// <summary>The last request of the id the game sent the server.</summary>
        public static T Sent<T>(GameRun run, int package, int sub)
        {
            return Seed.SysUtil.DeserializeProtobuf<T>(run.Server.Received.Last(m => m.Id == GameServer.Server.Id(package, sub)).Body);
        }

        /// <summary>The text of the label at path; null when there is none.</summary>
        public static string Text(string path)
        {
            GameObject go = Host.Find(path);
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        /// <summary>The floating tips show a label that reads text.</summary>
        public static bool Tip(string text)
        {
            return Host.Find("UI Root/ObtainTips") != null && Tips().Contains("\"" + text + "\"");
        }

        public static string Tips()
        {
            return Host.Show("UI Root/ObtainTips");
        }

        /// <summary>The dialog's text, closing it; no request went out.</summary>
        public static string Refused()
        {
            Assert.False(Seed.ConnectingFrame.islock);
            string text = CommonDialog.Instance.lblText.text;
            Assert.True(Host.Click("UI Root/CommonDialog/CommonDialog_Sure"));
            Host.Frames(1);
            return text;
        }

        /// <summary>
        /// A server push that no request brings, sent by the server; the frames run until the game
        /// has taken it, which a message of no kind sent after it shows (the connection keeps order).
        /// </summary>
        public static void Push<T>(int package, int sub, T message)
        {
            const string after = "no handler for message 99-99";
            int seen = current.Log.Count(l => l.Contains(after));
            current.Server.Push(GameServer.Server.Id(package, sub), message);
            current.Server.Push(GameServer.Server.Id(99, 99), null);
            Assert.True(current.RunUntil(() => current.Log.Count(l => l.Contains(after)) > seen));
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
