using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The message board of a home ("HomelandMessageBoard"): tab 1 its messages, a page at a
    /// time, which visitors write and the owner (or the writer) deletes; tab 2 the records of
    /// what others did there, each leading back to the doer's home. A reply's entries are kept
    /// until the board is drawn, once the reply has said whose board it is.
    /// </summary>
    class HomelandMessageBoardFrame : GUIFrame
    {
        public static HomelandMessageBoardFrame Instance = null;

        public long roleID;

        private bool myBoard;
        private int messageIndex;
        private List<homeland.HomeMessageResponse.MessageLog> messages = new List<homeland.HomeMessageResponse.MessageLog>();
        private List<homeland.HomeRecordLogResponse.RecordLog> logs = new List<homeland.HomeRecordLogResponse.RecordLog>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<HomelandMessageBoardFrame>("HomelandMessageBoard");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("HomelandMessageBoard_Send", HomelandMessageBoard_Send);
            App.game.guiMgr.RegisterEvent("HomelandMessageBoard_Delete", HomelandMessageBoard_Delete);
            App.game.guiMgr.RegisterEvent("HomelandMessageBoard_Tag1", msg => refreshMessageBoard(roleID));
            App.game.guiMgr.RegisterEvent("HomelandMessageBoard_Tag2", msg => MsgHomeland.RequestHomeRecordLog(roleID));
            App.game.guiMgr.RegisterEvent("HomelandMessageBoard_More", msg => MsgHomeland.RequestHomeMessage(roleID, messageIndex, HomelandFrame.MessagePageSize));
            App.game.guiMgr.RegisterEvent("HomelandMessageBoard_Visit", HomelandMessageBoard_Visit);
            App.game.guiMgr.RegisterCloseEvent("HomelandMessageBoard", msg => Close());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            foreach (string name in new string[] { "Send", "Delete", "Tag1", "Tag2", "More", "Visit" })
            {
                App.game.guiMgr.UnRegisterEvent("HomelandMessageBoard_" + name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("HomelandMessageBoard");
        }

        public override void Start()
        {
            HomelandMessageBoard.Instance.messageItem.messageDelete.EventName = "HomelandMessageBoard_Delete";
            HomelandMessageBoard.Instance.newsItem.visitBack.EventName = "HomelandMessageBoard_Visit";
        }

        private void Close()
        {
            App.game.guiMgr.CloseFrame("HomelandMessageBoard");
            App.game.guiMgr.UnRegisterFrame("HomelandMessageBoard", false);
        }

        public void addMessage(int id, long roleId, string nickname, int career, int level, int vip, string message, int createdAt)
        {
            homeland.HomeMessageResponse.MessageLog log = new homeland.HomeMessageResponse.MessageLog();
            log.id = id;
            log.role_id = roleId;
            log.nickname = nickname;
            log.career = career;
            log.level = level;
            log.vip = vip;
            log.message = message;
            log.created_at = createdAt;
            messages.Add(log);
        }

        public void setPopularity(int popularity)
        {
            HomelandMessageBoard.Instance.setPopularity(popularity);
        }

        public void setMyBoard(bool mine)
        {
            myBoard = mine;
        }

        /// <summary>
        /// Where the next page starts.
        /// </summary>
        public void setMessageIndex(int index)
        {
            messageIndex = index;
        }

        /// <summary>
        /// The owner deletes any message, a writer only their own.
        /// </summary>
        public void setMessageBoard()
        {
            HomelandMessageBoard.Instance.setTagActive(1);
            foreach (homeland.HomeMessageResponse.MessageLog log in messages)
            {
                HomelandMessageBoard.Instance.addMessage(CommonTools.GetHeadIcon(log.career), "vip_" + log.vip, log.level, log.nickname,
                    CommonTools.getTimeString(log.created_at), log.message, log.id, myBoard || log.role_id == App.game.localUserData.UserID);
            }
            messages.Clear();
        }

        public void addLog(int id, int type, long roleId, string nickname, int param, int createdAt, long thirdId, string thirdName, int value)
        {
            homeland.HomeRecordLogResponse.RecordLog log = new homeland.HomeRecordLogResponse.RecordLog();
            log.id = id;
            log.type = type;
            log.role_id = roleId;
            log.nickname = nickname;
            log.param = param;
            log.created_at = createdAt;
            log.third_id = thirdId;
            log.third_name = thirdName;
            log.value = value;
            logs.Add(log);
        }

        /// <summary>
        /// A record's text is its type's, filled with the doer, the third player, the value and the
        /// parameter; the way back shows for records of others.
        /// </summary>
        public void setLogBoard()
        {
            HomelandMessageBoard.Instance.setTagActive(2);
            HomelandMessageBoard.Instance.clearNews();
            foreach (homeland.HomeRecordLogResponse.RecordLog log in logs)
            {
                HomelandMessageBoard.Instance.addNews(CommonTools.getTimeString(log.created_at),
                    App.game.multiLangMgr.GetText("homeland_record_" + log.type, log.nickname, log.third_name, log.value, log.param),
                    log.role_id, log.role_id != App.game.localUserData.UserID);
            }
            logs.Clear();
        }

        public void refreshMessageBoard(long roleId)
        {
            HomelandMessageBoard.Instance.clearMessage();
            MsgHomeland.RequestHomeMessage(roleId, 0, HomelandFrame.MessagePageSize);
        }

        /// <summary>
        /// An empty message or one longer than the config allows is not sent.
        /// </summary>
        private void HomelandMessageBoard_Send(string msg)
        {
            string text = CommonTools.TextFilter(HomelandMessageBoard.Instance.messageInput.value.Trim());
            if (text.Length == 0)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("homeland_message_empty"));
                return;
            }
            if (HomelandMessageBoard.Instance.getMessageCount() > int.Parse(SysDef.GetConfig("homeland_message_length")))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("homeland_message_long"));
                return;
            }
            HomelandMessageBoard.Instance.messageInput.value = string.Empty;
            MsgHomeland.SendHomeMessage(roleID, text);
        }

        /// <summary>
        /// The message leaves the board as the request goes; its reply carries nothing.
        /// </summary>
        private void HomelandMessageBoard_Delete(string msg)
        {
            int id = int.Parse(msg);
            HomelandMessageBoard.Instance.deleteMessage(id);
            MsgHomeland.DeleteHomeMessage(id);
        }

        private void HomelandMessageBoard_Visit(string msg)
        {
            Close();
            MsgHomeland.RequestHomePage(long.Parse(msg));
        }
    }
}
