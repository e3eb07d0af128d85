/*
 * ShowInput registers the frame, sets the title, clears the input and shows it. The caller's
 * handler is kept in a static field until OK or close. A second ShowInput replaces the stored
 * handler, so one handler is held at a time.
 */
namespace Seed
{
    /// <summary>
    /// A box asking for one line of text ("CommonInput"); OK hands the text to the caller and
    /// closes, cancel only closes.
    /// </summary>
    class CommonInputFrame : GUIFrame
    {
        private static GUIMgr.ButtonEvent callBack = null;

        public static void ShowInput(GUIMgr.ButtonEvent inputCallBack, string title)
        {
            App.game.guiMgr.RegisterFrame<CommonInputFrame>("CommonInput");
            callBack = inputCallBack;
            CommonInput.Instance.title.text = title;
            // Clearing the input keeps the previous entry from showing in a reused box.
            CommonInput.Instance.input.value = string.Empty;
            App.game.guiMgr.ShowFrame("CommonInput", false);
        }

        public override void RegisterEvents()
        {
            App.game.guiMgr.RegisterEvent("CommonInput_OK", CommonInput_OK);
            App.game.guiMgr.RegisterCloseEvent("CommonInput", CommonInput_Close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("CommonInput_OK");
            App.game.guiMgr.UnRegisterCloseEvent("CommonInput");
            callBack = null;
        }

        private void CommonInput_OK(string msg)
        {
            // The handler and text are taken before the close, so the handler runs after the box
            // is gone and still gets both, even if unregistering clears callBack.
            GUIMgr.ButtonEvent handler = callBack;
            string text = CommonInput.Instance.input.value;
            CommonInput_Close(msg);
            if (handler != null)
            {
                handler(text);
            }
        }

        private void CommonInput_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("CommonInput");
            App.game.guiMgr.UnRegisterFrame("CommonInput", false);
        }
    }
}
