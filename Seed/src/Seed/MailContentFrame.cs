using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// One mail read ("MailContent"): its text, days left and attachments, with buttons to claim
    /// the attachments and to delete the mail.
    /// </summary>
    class MailContentFrame : GUIFrame
    {
        public static MailContentFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<MailContentFrame>("MailContent");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("MailContent_Get", MailContent_Get);
            App.game.guiMgr.RegisterEvent("MailContent_Del", MailContent_Del);
            App.game.guiMgr.RegisterCloseEvent("MailContent", MailContent_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("MailContent_Get");
            App.game.guiMgr.UnRegisterEvent("MailContent_Del");
            App.game.guiMgr.UnRegisterCloseEvent("MailContent");
        }

        /// <summary>
        /// Lists the open mail's attachments as "name x count", named as the reward lists name them.
        /// </summary>
        public void InitItemPage()
        {
            List<string> texts = new List<string>();
            foreach (MailItemData item in MailMgr.Instance.GetCurMail().MailItemList)
            {
                texts.Add(CommonTools.GetPackageResName(item.type, item.id) + " x" + item.count);
            }
            MailContent.Instance.SetItems(texts);
        }

        /// <summary>
        /// Shows the open mail; state 3 (or the mail's own state 3) shows its attachments claimed.
        /// </summary>
        public void UpdateCurMail(int state)
        {
            MailInfo mail = MailMgr.Instance.GetCurMail();
            bool geted = state == 3 || mail.state == 3;
            string time = App.game.multiLangMgr.GetText("mail_remain_days", mail.remaintime / 86400);
            MailContent.Instance.SetMail(mail.title, mail.content, time, !geted && mail.MailItemList.Count > 0, geted);
        }

        void MailContent_Get(string msg)
        {
            MsgMail.ReceiveAttachment(MailMgr.Instance.CurMailID);
        }

        void MailContent_Del(string msg)
        {
            MsgMail.DelMail(MailMgr.Instance.CurMailID);
            MailContent_Close(msg);
        }

        void MailContent_Close(string msg)
        {
            App.game.guiMgr.UnRegisterFrame("MailContent");
        }
    }
}
