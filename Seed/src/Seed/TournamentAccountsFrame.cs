/*
 * Tournament result screen for a finished contest. ShowFrame fills the view from the ContestFinish
 * message, and the close button or the frame's close event send a contest-leave request rather
 * than closing the frame; CloseDialog does the actual close and unregister.
 */
using UnityEngine;
using Boomlagoon.JSON;

namespace Seed
{
    class TournamentAccountsFrame : GUIFrame
    {		
        public static TournamentAccountsFrame Instance = null;

        #region Register&UnRegister
        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<TournamentAccountsFrame>("TournamentAccounts");

            // With isShow false the frame is registered but stays hidden until shown.
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("TournamentAccounts");
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TournamentAccounts");
        }
        #endregion//Register&UnRegister

        #region Events
        public override void RegisterEvents()
        {
            Instance = this;

            App.game.guiMgr.RegisterEvent("TournamentAccounts_Close", TournamentAccounts_Close);
            // The frame's own close event reuses the close-button handler, so both send the leave
            // request.
            App.game.guiMgr.RegisterCloseEvent("TournamentAccounts", TournamentAccounts_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;

            App.game.guiMgr.UnRegisterEvent("TournamentAccounts_Close");
            App.game.guiMgr.UnRegisterCloseEvent("TournamentAccounts");
        }

        /// <summary>
        /// '关闭'界面
        /// </summary>
        public void CloseDialog()
        {
            App.game.guiMgr.CloseFrame("TournamentAccounts");
            UnRegister();
        }
        #endregion//Events

        #region 系统函数
        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }

        private void TournamentAccounts_Close(string msg)
        {
            // Only notifies the server; the frame stays open until CloseDialog runs.
            MsgTournament.SendContestLeave();
        }
        #endregion//系统函数

        public void ShowFrame(pvp.ContestFinish dataMsg)
        {
            string myIcon = string.Empty;
            string enemyIcon = string.Empty;
            // The winner's head icon is shown in color and the loser's in gray.
            if (dataMsg.win)
            {
                myIcon = CommonTools.GetHeadIcon(App.game.localUserData.Career);
                enemyIcon = CommonTools.GetHeadGrayIcon(dataMsg.target_career);
            }
            else
            {
                myIcon = CommonTools.GetHeadGrayIcon(App.game.localUserData.Career);
                enemyIcon = CommonTools.GetHeadIcon(dataMsg.target_career);
            }
            // The level is prefixed for display, so a target level of 12 reads Lv.12.
            TournamentAccounts.Instance.SetInfo(dataMsg.win, myIcon, enemyIcon, dataMsg.target_name, "Lv." + dataMsg.target_level.ToString(), dataMsg.target_server_name, dataMsg.score, dataMsg.all_score, dataMsg.ranking);
        }
    }
}
