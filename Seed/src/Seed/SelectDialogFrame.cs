/*
 * Shows a two-choice dialog and passes the pressed button to the caller's callback. SelectDisplay
 * registers the frame, fills the view, stores the callback and shows the frame. RegisterEvents
 * wires both buttons to Select, which either hands the choice over or closes the frame itself.
 */
namespace Seed
{
    /// <summary>
    /// Choice box ("SelectDialog"): button 1 answers 1, button 2 answers 2 to the callback, which
    /// then closes the box itself when it is done; without a callback a button just closes it.
    /// </summary>
    class SelectDialogFrame : GUIFrame
    {
        public static SelectDialogFrame Instance = null;

        /// <summary>
        /// Static, so only one callback is live at a time: a second SelectDisplay before an answer
        /// replaces the first caller's callback.
        /// </summary>
        private static SelectCallBack selectCallBack = null;

        public static void SelectDisplay(string text, string title, string button1, string button2, SelectCallBack callBack)
        {
            App.game.guiMgr.RegisterFrame<SelectDialogFrame>("SelectDialog");
            SelectDialog.Instance.SetInfo(text, title, button1, button2);
            selectCallBack = callBack;
            App.game.guiMgr.ShowFrame("SelectDialog", false);
        }

        /// <summary>
        /// One button only, in the middle.
        /// </summary>
        public static void SelectDisplay(string text, string title, string button, SelectCallBack callBack)
        {
            SelectDisplay(text, title, button, null, callBack);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SelectDialog_Button1", SelectDialog_Button1);
            App.game.guiMgr.RegisterEvent("SelectDialog_Button2", SelectDialog_Button2);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            // Cleared along with the events, so an old callback cannot answer a later dialog.
            selectCallBack = null;
            App.game.guiMgr.UnRegisterEvent("SelectDialog_Button1");
            App.game.guiMgr.UnRegisterEvent("SelectDialog_Button2");
        }

        private void SelectDialog_Button1(string msg)
        {
            Select(1);
        }

        private void SelectDialog_Button2(string msg)
        {
            Select(2);
        }

        private void Select(int choice)
        {
            if (selectCallBack != null)
            {
                // With a callback the frame is left open here: pressing button 2 calls back with
                // 2, and nothing else happens in this method.
                selectCallBack(choice);
                return;
            }
            App.game.guiMgr.CloseFrame("SelectDialog");
            App.game.guiMgr.UnRegisterFrame("SelectDialog", false);
        }
    }
}
