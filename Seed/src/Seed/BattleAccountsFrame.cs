namespace Seed
{
    /// <summary>
    /// The end of a dungeon, pass or tower fight ("BattleAccounts"), won or lost as the last
    /// finish said; leaving goes back to town the way the fight's scene leaves.
    /// </summary>
    class BattleAccountsFrame : GUIFrame
    {
        public static BattleAccountsFrame Instance = null;

        public static void Register()
        {
            if (Instance == null)
            {
                App.game.guiMgr.RegisterFrame<BattleAccountsFrame>("BattleAccounts");
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("BattleAccounts_leave", BattleAccounts_leave);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("BattleAccounts_leave");
            Instance = null;
        }

        public void ShowFrame()
        {
            BattleAccounts.Instance.SetResult(MsgPVE.g_MsgPveIsWin);
            App.game.guiMgr.ShowFrame("BattleAccounts", false);
        }

        private void BattleAccounts_leave(string msg)
        {
            App.game.guiMgr.CloseFrame("BattleAccounts");
            App.game.guiMgr.UnRegisterFrame("BattleAccounts", false);
            if (App.game.sceneMgr.State is PassSceneState)
            {
                MsgPass.SendLeave(true);
            }
            else if (App.game.sceneMgr.State is SamsaraSceneState)
            {
                MsgSamsara.SendLeaveRoom(true);
            }
            else
            {
                MsgPVE.SendLeaveRoom();
            }
        }
    }
}
