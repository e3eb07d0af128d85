namespace Seed
{
    /// <summary>
    /// The settings screen; its password button asks the account's password state, which opens
    /// the password screen.
    /// </summary>
    internal class SetingFrame : GUIFrame
    {
        public static SetingFrame Instance = null;

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Seting_Close", Seting_Close);
            App.game.guiMgr.RegisterEvent("Seting_password", Seting_password);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Seting_Close");
            App.game.guiMgr.UnRegisterEvent("Seting_password");
        }

        public void Seting_Close(string msg)
        {
            App.game.guiMgr.UnRegisterFrame("Seting", false);
        }

        void Seting_password(string msg)
        {
            MsgAccount.RequestPassWordInfo();
        }
    }
}
