/*
 * Shows a closable text box. Register builds the frame and shows it only when asked, Init sets its
 * one label, and the close event both closes the frame and unregisters it with false, the same
 * flag the other frames pass when they unregister themselves.
 */
namespace Seed
{
    /// <summary>
    /// A box of rules or hints ("ExceedLimitHint"): Init puts the text in it; its close button
    /// removes it.
    /// </summary>
    class ExceedLimitHintFrame : GUIFrame
    {
        /// <summary>
        /// Set only between RegisterEvents and UnRegisteEvents, so callers must check it for null
        /// before calling Init.
        /// </summary>
        public static ExceedLimitHintFrame Instance = null;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<ExceedLimitHintFrame>("ExceedLimitHint");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("ExceedLimitHint", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterCloseEvent("ExceedLimitHint", ExceedLimitHint_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterCloseEvent("ExceedLimitHint");
        }

        public void Init(string text)
        {
            // Each call replaces the whole label text rather than adding to it.
            ExceedLimitHint.Instance.label1.text = text;
        }

        private void ExceedLimitHint_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("ExceedLimitHint");
            App.game.guiMgr.UnRegisterFrame("ExceedLimitHint", false);
        }
    }
}
