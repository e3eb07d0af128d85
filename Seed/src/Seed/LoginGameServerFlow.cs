namespace Seed
{
    /// <summary>
    /// Logs in to the game server just connected to and loads the rest of the static tables
    /// meanwhile; done when both are over.
    /// </summary>
    internal class LoginGameServerFlow : SeedFlow
    {
        public static bool isLogin = false;

        public override void EnterFlow()
        {
            Debuger.Log("------------->EnterFlow : LoginGameServerFlow");
            isLogin = false;
            // The sign-in server's announcements go with the login screen.
            App.game.guiMgr.UnRegisterFrame("DynamicAnnouncement", false);
            MsgAccount.SendLogin();
            App.game.dataBaseMgr.LoadData(LoadNextPart);
            LoadNextPart();
        }

        /// <summary>
        /// Asks the next batch of tables after each one, until the static data is loaded.
        /// </summary>
        private void LoadNextPart()
        {
            if (!App.game.dataBaseMgr.isStaticDbLoaded)
            {
                App.game.dataBaseMgr.LoadPartData();
            }
        }

        public override bool WaitFlow()
        {
            return isLogin && App.game.dataBaseMgr.isStaticDbLoaded;
        }
    }
}
