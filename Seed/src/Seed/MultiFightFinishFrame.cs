/*
 * Registers and can show the chaos battle result frame; its only event sends the chaos leave
 * request, and unregistering is left to whoever calls UnRegister.
 */
namespace Seed
{
    /// <summary>
    /// The chaos battle's result ("MultiFightFinish"); its button leaves the battle.
    /// </summary>
    class MultiFightFinishFrame : GUIFrame
    {
        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<MultiFightFinishFrame>("MultiFightFinish");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("MultiFightFinish", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("MultiFightFinish");
        }

        public override void RegisterEvents()
        {
            // Leaving only sends the request; the frame neither closes nor unregisters itself
            // here.
            App.game.guiMgr.RegisterEvent("MultiFightFinish_Leave", msg => MsgPVP.SendChaosLeave());
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("MultiFightFinish_Leave");
        }
    }
}
