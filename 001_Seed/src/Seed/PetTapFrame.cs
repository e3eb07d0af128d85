namespace Seed
{
    /// <summary>
    /// The tab bar ("WinTap") that holds the pet panels.
    /// </summary>
    class PetTapFrame : GUIFrame
    {
        public static PetTapFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetTapFrame>("WinTap");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WinTap");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("WinTap_Close", (msg) => UnRegister());
            App.game.guiMgr.RegisterCloseEvent("WinTap", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("WinTap_Close");
            App.game.guiMgr.UnRegisterCloseEvent("WinTap");
        }
    }
}
