/*
 * Registers the tower leave confirmation and can show it at once, while callers fill its three
 * text lines through SetLevel, SetProp and SetTip. Sure closes the prompt and then sends the leave
 * request; close alone only closes the prompt.
 */
namespace Seed
{
    /// <summary>
    /// Asks before leaving the samsara tower ("SamsaraTowerTips"): the floor, the health kept and
    /// what leaving costs; sure leaves the tower.
    /// </summary>
    class SamsaraTowerTipsFrame : GUIFrame
    {
        public static SamsaraTowerTipsFrame Instance = null;

        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<SamsaraTowerTipsFrame>("SamsaraTowerTips");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("SamsaraTowerTips", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SamsaraTowerTips_Sure", SamsaraTowerTips_Sure);
            App.game.guiMgr.RegisterCloseEvent("SamsaraTowerTips", SamsaraTowerTips_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SamsaraTowerTips_Sure");
            App.game.guiMgr.UnRegisterCloseEvent("SamsaraTowerTips");
        }

        /// <summary>
        /// The three setters write straight into the view's desc1, desc2 and desc3 labels, so the
        /// SamsaraTowerTips view must exist when they are called.
        /// </summary>
        public void SetLevel(string text)
        {
            SamsaraTowerTips.Instance.desc1.text = text;
        }

        public void SetProp(string text)
        {
            SamsaraTowerTips.Instance.desc2.text = text;
        }

        public void SetTip(string text)
        {
            SamsaraTowerTips.Instance.desc3.text = text;
        }

        private void SamsaraTowerTips_Sure(string msg)
        {
            // The prompt is closed before the request is sent, so it is gone whatever the server
            // answers.
            SamsaraTowerTips_Close(msg);
            MsgSamsara.SendLeaveRoom(true);
        }

        private void SamsaraTowerTips_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("SamsaraTowerTips");
            App.game.guiMgr.UnRegisterFrame("SamsaraTowerTips", false);
        }
    }
}
