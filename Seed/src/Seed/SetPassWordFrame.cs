/*
 * Validates a new password typed twice and sends it to be changed. The confirm event reads both
 * fields from the SetPassWord view, checks them, and only then calls MsgAccount.ModifyPassWord.
 * The frame closes in one of two ways: modifySuccess shows a saved tip and unregisters it, or the
 * close event unregisters it.
 */
namespace Seed
{
    /// <summary>
    /// Sets or changes the account's password; the two fields must be filled and agree.
    /// </summary>
    internal class SetPassWordFrame : GUIFrame
    {
        /// <summary>
        /// Set while the frame's events are registered and null after, so other code can reach the
        /// live frame, for example to call modifySuccess.
        /// </summary>
        public static SetPassWordFrame Instance = null;

        /// <summary>
        /// The account id the game server gave at login.
        /// </summary>
        public static int accountID = 0;

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SetPassWord_confirm", SetPassWord_confirm);
            App.game.guiMgr.RegisterCloseEvent("SetPassWord", SetPassWord_close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SetPassWord_confirm");
            App.game.guiMgr.UnRegisterCloseEvent("SetPassWord");
        }

        /// <summary>
        /// The checks run in a fixed order: an empty first field, then an empty retype, then two
        /// fields that differ. Each failure shows its own message and returns, so only the first
        /// problem is reported.
        /// </summary>
        void SetPassWord_confirm(string msg)
        {
            string passWord = SetPassWord.Instance.passWord.value;
            string rePassWord = SetPassWord.Instance.rePassWord.value;
            if (string.IsNullOrEmpty(passWord))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(MessageName.MessageName_EnterPassword));
                return;
            }
            if (string.IsNullOrEmpty(rePassWord))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(MessageName.MessageName_EnterRePassword));
                return;
            }
            if (passWord != rePassWord)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(MessageName.MessageName_RegisterError));
                return;
            }
            // Only the first field is sent; by this point it is known to equal the retype.
            MsgAccount.ModifyPassWord(passWord);
        }

        public void modifySuccess()
        {
            // The success path shows a tip and removes the frame; the close button does not show
            // the tip.
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(LangTypes.STR_PASSWORD_SAVED));
            App.game.guiMgr.UnRegisterFrame("SetPassWord", false);
        }

        void SetPassWord_close(string msg)
        {
            App.game.guiMgr.UnRegisterFrame("SetPassWord");
        }
    }
}
