/*
 * Handles the defeat panel of a multi-player fight: while registered, it publishes itself through
 * Instance and sends the chaos leave request as soon as its leave event fires.
 */
using UnityEngine;
using lib;
using pvp;
namespace Seed
{
    class MultifightDeadFrame : GUIFrame
    {
        #region Public

        public static MultifightDeadFrame Instance = null;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<MultifightDeadFrame>("MultifightDead");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("MultifightDead", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("MultifightDead");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("MultifightDead_Leave", MultiFightDead_Leave);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("MultifightDead_Leave");
        }

		/// <summary>
		/// Unlike the fight HUD's leave event, this shows no confirmation dialog, and msg is
		/// ignored.
		/// </summary>
		private void MultiFightDead_Leave (string msg)
		{
            MsgPVP.SendChaosLeave();
		}

        #endregion
    }
}
