using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The mailbox ("Mail"): opens on the server's mail list (MsgMail.FindMail). A row opens its
    /// mail; the buttons delete the read mails or claim every attachment, one mail after another
    /// (each claim waits for the answer to the one before).
    /// </summary>
    class MailFrame : GUIFrame
    {
        public static MailFrame Instance = null;

        /// <summary>
        /// A claim of every attachment is running.
        /// </summary>
        public bool gettingMails = false;
        /// <summary>
        /// The last claim was answered.
        /// </summary>
        public bool hasResponsed = true;
        private List<long> tried = new List<long>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<MailFrame>("Mail");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Mail_Read", Mail_Read);
            App.game.guiMgr.RegisterEvent("Mail_DelRead", Mail_DelRead);
            App.game.guiMgr.RegisterEvent("Mail_GetAll", Mail_GetAll);
            App.game.guiMgr.RegisterCloseEvent("Mail", Mail_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Mail_Read");
            App.game.guiMgr.UnRegisterEvent("Mail_DelRead");
            App.game.guiMgr.UnRegisterEvent("Mail_GetAll");
            App.game.guiMgr.UnRegisterCloseEvent("Mail");
        }

        public void AddMails()
        {
            UpdateMails();
        }

        /// <summary>
        /// Shows every mail of the mailbox, in its order.
        /// </summary>
        public void UpdateMails()
        {
            int count = MailMgr.Instance.GetMailCount();
            for (int i = 0; i < count; i++)
            {
                ShowMail(i);
            }
            Mail.Instance.HideMailsFrom(count);
        }

        public void UpdateCurMailState()
        {
            ShowMail(MailMgr.Instance.CurMailIndex);
        }

        void ShowMail(int index)
        {
            MailInfo mail = MailMgr.Instance.GetMailByIndex(index);
            string time = CommonTools.getCurrentDate(mail.time).ToString("yyyy-MM-dd HH:mm");
            Mail.Instance.SetMail(index, mail.title, time, mail.state >= 2, mail.bOther && mail.state != 3);
        }

        /// <summary>
        /// Sends the next claim once the one before is answered; ends when no mail is left with
        /// something to claim.
        /// </summary>
        public override void Update()
        {
            if (!gettingMails || !hasResponsed)
            {
                return;
            }
            MailInfo next = null;
            for (int i = 0; i < MailMgr.Instance.GetMailCount() && next == null; i++)
            {
                MailInfo mail = MailMgr.Instance.GetMailByIndex(i);
                if (mail.bOther && mail.state != 3 && !tried.Contains(mail.id))
                {
                    next = mail;
                }
            }
            if (next == null)
            {
                gettingMails = false;
                ConnectingFrame.EndConnect();
                return;
            }
            tried.Add(next.id);
            hasResponsed = false;
            MailMgr.Instance.CurMailID = next.id;
            MsgMail.ReceiveAttachment(next.id);
        }

        void Mail_Read(string msg)
        {
            MailMgr.Instance.CurMailIndex = int.Parse(msg);
            MsgMail.ReadMail(MailMgr.Instance.GetMailByIndex(MailMgr.Instance.CurMailIndex).id);
        }

        void Mail_DelRead(string msg)
        {
            MsgMail.DelOpenMail();
        }

        void Mail_GetAll(string msg)
        {
            if (gettingMails)
            {
                return;
            }
            tried.Clear();
            gettingMails = true;
            hasResponsed = true;
            ConnectingFrame.StartConnect();
        }

        void Mail_Close(string msg)
        {
            App.game.guiMgr.UnRegisterFrame("Mail");
        }
    }
}
