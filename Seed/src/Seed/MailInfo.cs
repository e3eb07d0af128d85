using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// One mail of the mailbox. state: 1 not opened yet, 2 read, 3 attachments claimed. The
    /// content, the seconds left before the server deletes it and the attachments are known once
    /// it is read.
    /// </summary>
    class MailInfo
    {
        public long id;
        public string title = string.Empty;
        public int state;
        // has attachments
        public bool bOther;
        public int time;
        public string content = string.Empty;
        public int remaintime;
        public List<MailItemData> MailItemList = new List<MailItemData>();
    }
}
