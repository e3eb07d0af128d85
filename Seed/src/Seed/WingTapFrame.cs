/*
 * Registers the "WinTap" tab bar frame. Both its "WinTap_Close" button event and its close event
 * do nothing except unregister the frame, and unlike the other frames it keeps no static Instance.
 */
namespace Seed
{
    /// <summary>
    /// The tab bar ("WinTap") that holds the wing panels.
    /// </summary>
    class WingTapFrame : GUIFrame
    {
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<WingTapFrame>("WinTap");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WinTap");
        }

        public override void RegisterEvents()
        {
            // The handler ignores msg and unregisters the frame; CloseFrame is not called here.
            App.game.guiMgr.RegisterEvent("WinTap_Close", (msg) => UnRegister());
            App.game.guiMgr.RegisterCloseEvent("WinTap", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("WinTap_Close");
            App.game.guiMgr.UnRegisterCloseEvent("WinTap");
        }
    }
}
