/*
 * Handles the tooltip popup frame. Register only registers it, without showing it. The
 * tooltips_close event and the frame's generic close event both call tooltips_close, which closes
 * and unregisters the frame. Unregistering then clears Instance, removes both handlers and
 * destroys the tooltips through ToolTipsMgr.
 */
using UnityEngine;
using Boomlagoon.JSON;
namespace Seed
{
    /// <summary>
    /// Tooltip popup frame; opened by Register without being shown.
    /// </summary>
    class ToolTipsFrame : GUIFrame
    {     
        public static ToolTipsFrame Instance = null;

        
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ToolTipsFrame>("ToolTips");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ToolTips");
        }
        #region 事件
        public override void RegisterEvents()
        {

            Instance = this;
            App.game.guiMgr.RegisterEvent("tooltips_close", tooltips_close);

            App.game.guiMgr.RegisterCloseEvent("ToolTips", tooltips_close);
        }

        public override void UnRegisteEvents()
        {

            Instance = null;
            App.game.guiMgr.UnRegisterEvent("tooltips_close");
            App.game.guiMgr.UnRegisterCloseEvent("ToolTips");
            // Destroys the tooltips on every unregister, whichever way the frame closed.
            ToolTipsMgr.DestoryToolTips();
        }
        /// <summary>
        /// Closes the frame before unregistering it, so UnRegisteEvents runs last and destroys the
        /// tooltips either way.
        /// </summary>
        private void CloseDialog()
        {
            App.game.guiMgr.CloseFrame("ToolTips");
            UnRegister();
        }
        #endregion 事件

        public override void Start()
        {
            base.Start();
            

            
        }

        public override void Update()
        {
            base.Update();


        }
        public void tooltips_close(string msg)
        {
            CloseDialog();
            // The log runs after CloseDialog, so it is written once the frame is already closed
            // and unregistered.
            Debuger.Log("tooltips_close");
        }
    }
}
