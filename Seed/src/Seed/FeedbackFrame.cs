namespace Seed
{
    /// <summary>
    /// The feedback screen: its send button passes the typed text to the server and stays off
    /// until the server has answered.
    /// </summary>
    internal class FeedbackFrame : GUIFrame
    {
        public static FeedbackFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<FeedbackFrame>("Feedback");
            App.game.guiMgr.ShowFrame("Feedback", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Feedback_Send", Feedback_Send);
            App.game.guiMgr.RegisterCloseEvent("Feedback", Feedback_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Feedback_Send");
            App.game.guiMgr.UnRegisterCloseEvent("Feedback");
        }

        public override void Start()
        {
            Feedback.Instance.BtnEvent.EventName = "Feedback_Send";
        }

        /// <summary>
        /// Empties the text and lets the next feedback be sent.
        /// </summary>
        public void Reset()
        {
            Feedback.Instance.input.value = string.Empty;
            Feedback.Instance.BtnEvent.ButtonEnable = true;
        }

        void Feedback_Send(string msg)
        {
            Feedback.Instance.BtnEvent.ButtonEnable = false;
            MsgProfile.SendFeedback(0, Feedback.Instance.input.value);
        }

        void Feedback_Close(string msg)
        {
            App.game.guiMgr.UnRegisterFrame("Feedback", false);
        }
    }
}
