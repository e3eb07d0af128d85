using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The mailbox: the mails the server listed, which one is open (CurMailIndex in the list,
    /// CurMailID its id), and the daily sign-in state that the sign screen shows.
    /// </summary>
    class MailMgr
    {
        private static MailMgr instance = null;
        public static MailMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MailMgr();
                }
                return instance;
            }
        }

        public class SignInfo
        {
            public int curSignDay;
            public int cansign;
            public int month;
        }

        public SignInfo CurSignInfo = new SignInfo();
        public int CurMailIndex = 0;
        public long CurMailID = 0;
        private List<MailInfo> mailList = new List<MailInfo>();

        public void ClearMailList()
        {
            mailList.Clear();
        }

        public void AddMail(MailInfo info)
        {
            mailList.Add(info);
        }

        public int GetMailCount()
        {
            return mailList.Count;
        }

        /// <summary>
        /// Unopened mails first, then the newest first.
        /// </summary>
        public void SortMail()
        {
            mailList.Sort((a, b) => (a.state < 2) != (b.state < 2) ? (a.state < 2 ? -1 : 1) : b.time.CompareTo(a.time));
        }

        public MailInfo GetMailByIndex(int index)
        {
            return index >= 0 && index < mailList.Count ? mailList[index] : null;
        }

        public MailInfo GetCurMail()
        {
            return mailList.Find(mail => mail.id == CurMailID);
        }

        /// <summary>
        /// The mails not opened yet.
        /// </summary>
        public int GetCloseMailCount()
        {
            return mailList.FindAll(mail => mail.state < 2).Count;
        }

        public void DelCurMail()
        {
            mailList.RemoveAll(mail => mail.id == CurMailID);
        }

        /// <summary>
        /// Drops the read mails that hold nothing to claim, as the server does.
        /// </summary>
        public void DelOpenMails()
        {
            mailList.RemoveAll(mail => mail.state == 3 || (mail.state == 2 && !mail.bOther));
        }

        /// <summary>
        /// The open mail's attachments were claimed.
        /// </summary>
        public void ClearMailItems()
        {
            MailInfo mail = GetCurMail();
            if (mail != null)
            {
                mail.MailItemList.Clear();
                mail.state = 3;
            }
        }
    }
}
