/*
 * Shows a won pass fight's rewards and sends the leave request when the player leaves. The frame
 * must be registered first, since ShowFrame is called on the registered Instance.
 */
namespace Seed
{
    /// <summary>
    /// A won pass fight ("PassWin"): what the win gave; leaving goes back to town.
    /// </summary>
    class PassWinFrame : GUIFrame
    {
        public static PassWinFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PassWinFrame>("PassWin");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PassWin_leave", PassWin_leave);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("PassWin_leave");
            Instance = null;
        }

        public void ShowFrame(crossgate.FinishGateAttackResponse response)
        {
            App.game.guiMgr.ShowFrame("PassWin", false);
            // Needs the PassWin view to exist once the frame is shown.
            PassWin.Instance.rewards.Show(response.list);
        }

        private void PassWin_leave(string msg)
        {
            App.game.guiMgr.CloseFrame("PassWin");
            App.game.guiMgr.UnRegisterFrame("PassWin", false);
            // The frame is closed and unregistered before the leave request is sent.
            MsgPass.SendLeave(true);
        }
    }
}
