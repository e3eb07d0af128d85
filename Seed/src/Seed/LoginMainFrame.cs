namespace Seed
{
    /// <summary>
    /// The login screen: its start button runs enterGameCallBack, its server button
    /// setAllServerCallBack, and its account button opens the account login and register dialog.
    /// </summary>
    internal class LoginMainFrame : GUIFrame
    {
        public delegate void EnterGameCallBack();
        public EnterGameCallBack enterGameCallBack;

        public delegate void SetAllServerCallBack();
        public SetAllServerCallBack setAllServerCallBack;

        public override void RegisterEvents()
        {
            App.game.guiMgr.RegisterEvent("LoginMainUI_start", LoginMainUI_start);
            App.game.guiMgr.RegisterEvent("LoginMainUI_server", LoginMainUI_server);
            App.game.guiMgr.RegisterEvent("LoginMainUI_account", LoginMainUI_account);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("LoginMainUI_start");
            App.game.guiMgr.UnRegisterEvent("LoginMainUI_server");
            App.game.guiMgr.UnRegisterEvent("LoginMainUI_account");
        }

        void LoginMainUI_start(string msg)
        {
            if (enterGameCallBack != null)
            {
                enterGameCallBack();
            }
        }

        void LoginMainUI_server(string msg)
        {
            if (setAllServerCallBack != null)
            {
                setAllServerCallBack();
            }
        }

        void LoginMainUI_account(string msg)
        {
            // The account dialog takes the start dialog's place; it has its own quick join.
            App.game.guiMgr.UnRegisterFrame("JapanLoginDialog", false);
            App.game.guiMgr.RegisterFrame<LoginAndRegisterDialogFrame>("LoginAndRegisterDialog");
            App.game.guiMgr.ShowFrame("LoginAndRegisterDialog", false);
            App.game.gameStartFlow.loginAccountServerFlow.EnterRegisterCallBack();
        }
    }
}
