namespace Seed
{
    /// <summary>
    /// One-button message box ("CommonDialog"). Its button closes the box, then runs the click
    /// event given with the message; the close button (when shown) only closes it. A new message
    /// replaces the one on show.
    /// </summary>
    class CommonDialogFrame : GUIFrame
    {
        public delegate void CommonClickEvent();

        public static CommonDialogFrame Instance = null;

        private static CommonClickEvent clickEvent = null;

        public static void ShowMessage(string text, string title = "", CommonClickEvent onClick = null, bool showClose = false)
        {
            App.game.guiMgr.RegisterFrame<CommonDialogFrame>("CommonDialog");
            CommonDialog.Instance.SetInfo(text, title, App.game.multiLangMgr.GetText("sure"), showClose);
            clickEvent = onClick;
            App.game.guiMgr.ShowFrame("CommonDialog", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("CommonDialog_Sure", CommonDialog_Sure);
            App.game.guiMgr.RegisterCloseEvent("CommonDialog", CommonDialog_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("CommonDialog_Sure");
            App.game.guiMgr.UnRegisterCloseEvent("CommonDialog");
        }

        private void CommonDialog_Sure(string msg)
        {
            CommonClickEvent onClick = clickEvent;
            CommonDialog_Close(msg);
            if (onClick != null)
            {
                onClick();
            }
        }

        private void CommonDialog_Close(string msg)
        {
            clickEvent = null;
            App.game.guiMgr.CloseFrame("CommonDialog");
            App.game.guiMgr.UnRegisterFrame("CommonDialog", false);
        }
    }
}
