/*
 * Turns the pass screen's buttons into MsgPass requests while Instance points at the registered
 * frame. Attack closes and unregisters the screen before it asks for the fight. Reset, receive and
 * shop send their request and leave the screen as it is.
 */
namespace Seed
{
    /// <summary>
    /// The pass screen ("Pass"): attack the next gate, reset the pass, receive its reward or open
    /// its shop.
    /// </summary>
    class PassFrame : GUIFrame
    {
        public static PassFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PassFrame>("Pass");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Pass_attack", Pass_attack);
            App.game.guiMgr.RegisterEvent("Pass_reset", Pass_reset);
            App.game.guiMgr.RegisterEvent("Pass_receive", Pass_receive);
            App.game.guiMgr.RegisterEvent("Pass_shop", Pass_shop);
            App.game.guiMgr.RegisterCloseEvent("Pass", Pass_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("Pass_attack");
            App.game.guiMgr.UnRegisterEvent("Pass_reset");
            App.game.guiMgr.UnRegisterEvent("Pass_receive");
            App.game.guiMgr.UnRegisterEvent("Pass_shop");
            App.game.guiMgr.UnRegisterCloseEvent("Pass");
            Instance = null;
        }

        private void Pass_attack(string msg)
        {
            // The screen is closed and unregistered first, so no Pass screen remains when the
            // attack request goes out.
            App.game.guiMgr.CloseFrame("Pass");
            App.game.guiMgr.UnRegisterFrame("Pass", false);
            MsgPass.SendCrossAttack();
        }

        private void Pass_reset(string msg)
        {
            // Nothing is updated on screen here; any change waits for the server's reply.
            MsgPass.SendResetGate();
        }

        private void Pass_receive(string msg)
        {
            MsgPass.SendReceiveGate();
        }

        private void Pass_shop(string msg)
        {
            MsgPass.SendFindShop(true);
        }

        private void Pass_close(string msg)
        {
            App.game.guiMgr.CloseFrame("Pass");
            App.game.guiMgr.UnRegisterFrame("Pass");
        }
    }
}
