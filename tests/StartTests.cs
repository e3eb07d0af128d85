/*
 * Drives the game through start-up inside a GameRun and checks the login screen, the static tables
 * loading in batches, messages routed to their handlers, and a button event. Each test that needs
 * the game opens a GameRun in a using block so it is disposed when the test ends. RunUntil waits
 * for a condition and its result is asserted, while Host.Frames advances a fixed number of frames.
 */
using System.Threading;
using Seed;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        /// <summary>
        /// The checks run in order, so App.game and the dialog's Instance must exist before the
        /// frame lookup; this lets the condition be polled from the first frame without a null
        /// dereference.
        /// </summary>
        static bool LoginScreenShown()
        {
            return App.game != null && JapanLoginDialog.Instance != null && App.game.guiMgr.getFrame("JapanLoginDialog").Active;
        }

        [Fact]
        public void The_game_starts_and_shows_its_login_screen()
        {
            using (GameRun run = new GameRun())
            {
                Assert.True(run.RunUntil(LoginScreenShown));
                Assert.True(App.game.guiMgr.getFrame("LoginMainUI").Active);
                // Text 700323 of the static data, filled with the version.
                Assert.Equal("Version " + PlatformDefine.getFullVersion(), JapanLoginDialog.Instance.versionLab.text);
            }
        }

        [Fact]
        public void The_table_load_pauses_after_each_batch_until_LoadPartData_is_called_again()
        {
            using (GameRun run = new GameRun())
            {
                Assert.True(run.RunUntil(LoginScreenShown));
                // Sixty idle frames show that the load does not go on by itself: the item table
                // stays empty until LoadPartData is called.
                Host.Frames(60);
                Assert.Empty(s_item_info.getInstance().dataMap);

                App.game.dataBaseMgr.LoadPartData();
                Assert.True(run.RunUntil(() => s_item_info.getInstance().dataMap.Count > 0));
                Host.Frames(60);
                // After the second batch the guide table is still empty and the database is not
                // marked loaded, so a third call is needed.
                Assert.Empty(s_guide_info.getInstance().dataMap);
                Assert.False(App.game.dataBaseMgr.isStaticDbLoaded);

                App.game.dataBaseMgr.LoadPartData();
                Assert.True(run.RunUntil(() => App.game.dataBaseMgr.isStaticDbLoaded));
            }
        }

        [Fact]
        public void A_framed_message_reaches_its_handler_on_the_main_thread_and_one_without_is_logged_and_dropped()
        {
            // This is -1 until the handler runs; the handler then stores the managed id of the
            // thread it ran on.
            int handledOn = -1;
            NetMsgHandlerFact.Register(SysUtil.MsgIdSplice(99, 1), msg => handledOn = Thread.CurrentThread.ManagedThreadId);
            // The fake server answers any 99-0 with 99-7, which has no handler, and then with
            // 99-1, which has one.
            using (GameRun run = new GameRun(server => server.Replies[(99, 0)] = new System.Collections.Generic.List<(int, object)>
            {
                (GameServer.Server.Id(99, 7), null),
                (GameServer.Server.Id(99, 1), null),
            }))
            {
                Assert.True(run.RunUntil(LoginScreenShown));
                App.game.netMgr.ConnectServer("127.0.0.1", run.Server.GamePort);
                App.game.netMgr.SendMsg(new NetMsg(SysUtil.MsgIdSplice(99, 0), new byte[0]));

                Assert.True(run.RunUntil(() => handledOn != -1));
                // The handler must have run on the thread this test runs on, the same one that
                // advances the run's frames.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, handledOn);
                // The unhandled 99-7 shows up only in the run's log; it stops neither the run nor
                // the 99-1 after it.
                Assert.Contains("Error: no handler for message 99-7", run.Log);
            }
        }

        [Fact]
        public void One_message_id_registered_twice_is_refused()
        {
            NetMsgHandlerFact.Register(SysUtil.MsgIdSplice(99, 3), msg => { });
            // No GameRun is needed here: registration alone must throw ArgumentException the
            // second time an id is registered.
            Assert.Throws<System.ArgumentException>(() => NetMsgHandlerFact.Register(SysUtil.MsgIdSplice(99, 3), msg => { }));
        }

        [Fact]
        public void A_button_event_reaches_the_screen_that_registered_it()
        {
            using (GameRun run = new GameRun())
            {
                Assert.True(run.RunUntil(LoginScreenShown));
                // The effect is inactive before the click and active after it, so the start
                // button's handler set it.
                Assert.False(JapanLoginDialog.Instance.startEffect.activeSelf);

                Assert.True(Host.Click("UI Root/JapanLoginDialog/JapanLoginDialog_start"));

                Assert.True(JapanLoginDialog.Instance.startEffect.activeSelf);
            }
        }
    }
}
