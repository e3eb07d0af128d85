/*
 * Sends mail requests to the server and applies each response to MailMgr's local mail list and to
 * the mail screens. Each request builds a protobuf message, serializes it, wraps it in a NetMsg
 * with a spliced id and sends it through App.game.netMgr. Most requests show the connecting
 * indicator, and the matching response hides it again. Responses deserialize msg.Value, update
 * MailMgr, set localUserData.curMailNum from the local unread count and refresh the main city mail
 * count. ReadMailResponse acts on MailMgr.CurMailIndex, and DelMailResponse removes MailMgr's
 * current mail, so the current mail must be chosen before those requests are sent.
 */
using System;
using UnityEngine;
namespace Seed
{
    /// <summary>
    /// 邮件协议
    /// </summary>

    class MsgMail
    {
        /// <summary>
        /// Holds no state; every other member is static and is called on the class directly.
        /// </summary>
        public MsgMail()
        {

        }

        /// <summary> 查找邮件 </summary>
        public static void FindMail()
        {
            // The indicator shown here is hidden in FindMailResponse.
            ConnectingFrame.StartConnect();
            // The query carries no fields; the server returns the whole list.
            mail.FindMail msg = new mail.FindMail { };
            Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg net = new NetMsg((SysUtil.MsgIdSplice(26, 1)), buffer);
            App.game.netMgr.SendMsg(net);
            Debuger.Log("FindMail : ");
        }

        /// <summary> 查找邮件返回 </summary>
        public static void FindMailResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            mail.FindMailResponse retmsg = new mail.FindMailResponse { };
            // The empty object created above is replaced by the deserialized result.
            retmsg = SysUtil.DeserializeProtobuf<mail.FindMailResponse>(msg.Value);
            // The list is cleared before it is refilled, so running the query again does not
            // duplicate entries.
            MailMgr.Instance.ClearMailList();

            // The Mail frame is registered and shown before the list is filled and before
            // MailFrame.Instance.AddMails is called below.
            MailFrame.Register();
            App.game.guiMgr.ShowFrame("Mail");
            for (int i = 0; i < retmsg.list.Count; ++i)
            {
                // Copies each server entry into a MailInfo: the attachment flag goes into bOther
                // and updatedAt into time.
                MailInfo info = new MailInfo();
                info.id = retmsg.list[i].id;
                info.bOther = retmsg.list[i].attachment;
                info.title = retmsg.list[i].title;
                info.state = retmsg.list[i].state;
                info.time = retmsg.list[i].updatedAt;
                MailMgr.Instance.AddMail(info);
            }
            // Sorting comes before AddMails so the frame shows the mails in sorted order.
            MailMgr.Instance.SortMail();
            MailFrame.Instance.AddMails();
            // The unread count comes from the refreshed local list, not from a separate server
            // count.
            App.game.localUserData.curMailNum = MailMgr.Instance.GetCloseMailCount();
            //修改主界面ui
	        MainCityFuncFrame.Instance.UpdateMailCount(false);
			// MainCityFunc may not exist, so it is checked before its mail hint is hidden by
			// scaling it to zero.
			if (MainCityFunc.Instance != null)
			{
				MainCityFunc.Instance.mailHint.localScale = Vector3.zero;
			}
        }

        /// <summary> 读邮件 </summary>
        public static void ReadMail(long id)
        {
            ConnectingFrame.StartConnect();
            mail.ReadMail msg = new mail.ReadMail { };
            msg.id = id;
            Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg net = new NetMsg((SysUtil.MsgIdSplice(26, 3)), buffer);
            App.game.netMgr.SendMsg(net);
            Debuger.Log("ReadMail : ");
        }

        /// <summary> 读邮件返回 </summary>
        public static void ReadMailResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            mail.ReadMailResponse retmsg = new mail.ReadMailResponse { };
            retmsg = SysUtil.DeserializeProtobuf<mail.ReadMailResponse>(msg.Value);
            MailContentFrame.Register();
            App.game.guiMgr.ShowFrame("MailContent");
            Debuger.Log("ReadMailResponse : ");
            // Uses the index chosen before ReadMail was sent; if no mail is found there, the
            // content frame is still shown but nothing is updated.
            MailInfo curMail = MailMgr.Instance.GetMailByIndex(MailMgr.Instance.CurMailIndex);
            if (curMail != null)
            {
                // A mail with state 3 keeps its state and item list, and only its content and
                // remaining time are refreshed. Any other state is set to 2, and its items are
                // rebuilt from the response.
                if (curMail.state != 3)
                {
                    curMail.state = 2;
                    curMail.content = retmsg.context;
                    curMail.remaintime = retmsg.del_time;
                    // Cleared first so that reading the same mail again does not append its items
                    // twice.
                    curMail.MailItemList.Clear();
                    for (int i = 0; i < retmsg.list.Count; i++)
                    {
                        // Each entry's int1, int2 and int3 become the item's type, id and count.
                        MailItemData data = new MailItemData();
                        data.type = retmsg.list[i].int1;
                        data.id = retmsg.list[i].int2;
                        data.count = retmsg.list[i].int3;
                        curMail.MailItemList.Add(data);
                    }
                }
                else
                {
                    curMail.content = retmsg.context;
                    curMail.remaintime = retmsg.del_time;
                }
                // Records the id of the mail that is now open.
                MailMgr.Instance.CurMailID = curMail.id;
                MailContentFrame.Instance.InitItemPage();
                MailContentFrame.Instance.UpdateCurMail(0);
                // The list frame is refreshed because the mail's state may have changed above.
                MailFrame.Instance.UpdateCurMailState();
                App.game.localUserData.curMailNum = MailMgr.Instance.GetCloseMailCount();
                MainCityFuncFrame.Instance.UpdateMailCount(false);
            }
        }

        /// <summary>
        /// 删除邮件
        /// </summary>
        public static void DelMail(long id)
        {
			ConnectingFrame.StartConnect();
            mail.DelMail msg = new mail.DelMail { };
            msg.id = id;
            Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg net = new NetMsg((SysUtil.MsgIdSplice(26, 7)), buffer);
            App.game.netMgr.SendMsg(net);
            Debuger.Log("DelMail : ");
        }
        /// <summary>
        /// 删除邮件返回
        /// </summary>
        public static void DelMailResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            mail.DelMailResponse retmsg = new mail.DelMailResponse { };
            retmsg = SysUtil.DeserializeProtobuf<mail.DelMailResponse>(msg.Value);
            // Local data changes only when the server reports success; on failure the indicator is
            // hidden and nothing else happens.
            if (retmsg.state)
            {
                MailMgr.Instance.DelCurMail();
                App.game.localUserData.curMailNum = MailMgr.Instance.GetCloseMailCount();
                // The mail list frame may be closed, so it is only refreshed when it exists.
                if (MailFrame.Instance != null)
                {
                    MailFrame.Instance.UpdateMails();
                }
                MainCityFuncFrame.Instance.UpdateMailCount(false);
            }
        }

        /// <summary>
        /// 删除选择的邮件（已读邮件） 
        /// </summary>
        public static void DelOpenMail()
        {
            ConnectingFrame.StartConnect();
            mail.DelOpenMail msg = new mail.DelOpenMail { };
            Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg net = new NetMsg((SysUtil.MsgIdSplice(26, 9)), buffer);
            App.game.netMgr.SendMsg(net);
            Debuger.Log("DelOpenMail : ");
        }
        /// <summary>
        /// 删除选择的邮件（已读邮件） 返回
        /// </summary>
        public static void DelOpenMailResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            mail.DelOpenMailResponse retmsg = new mail.DelOpenMailResponse { };
            retmsg = SysUtil.DeserializeProtobuf<mail.DelOpenMailResponse>(msg.Value);
            if (retmsg.state)
            {
                // Removes the opened mails from the local list to match the server.
                MailMgr.Instance.DelOpenMails();
                App.game.localUserData.curMailNum = MailMgr.Instance.GetCloseMailCount();
                MailFrame.Instance.UpdateMails();
                MainCityFuncFrame.Instance.UpdateMailCount(false);
            }
        }

        /// <summary> 查找未打开的邮件数量 </summary>
        public static void FindCloseMail()
        {
            // Sent without the connecting indicator, and its response does not hide one either.
            mail.FindCloseMail msg = new mail.FindCloseMail { };
            Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg net = new NetMsg((SysUtil.MsgIdSplice(26, 11)), buffer);
            App.game.netMgr.SendMsg(net);
            Debuger.Log("FindCloseMail : ");
        }

        /// <summary> 查找未打开的邮件数量返回 </summary>
        public static void FindCloseMailResponse(NetMsg msg)
        {
            mail.FindCloseMailResponse retmsg = new mail.FindCloseMailResponse { };
            retmsg = SysUtil.DeserializeProtobuf<mail.FindCloseMailResponse>(msg.Value);
            // The server's number replaces the local unread count.
            App.game.localUserData.curMailNum = retmsg.number;
            // Zero clears the "mail" menu count and hides the hint. A positive number shows the
            // hint at full scale. A negative number changes neither.
            if (retmsg.number == 0)
            {
                App.game.localUserData.menuMgr.SetMenuInfoNum("mail", 0);
                if (MainCityFunc.Instance != null)
                {
                    MainCityFunc.Instance.mailHint.localScale = Vector3.zero;
                }
            }
            else if (retmsg.number > 0)
            {
                if (MainCityFunc.Instance != null)
                {
                    MainCityFunc.Instance.mailHint.localScale = Vector3.one;
                }
            }
            if (MainCityFuncFrame.Instance != null)
            {
                MainCityFuncFrame.Instance.UpdateMailCount(true);
            }
        }

        /// <summary> 领取附件</summary>
        public static void ReceiveAttachment(long id)
        {
            // While MailFrame.gettingMails is set, the indicator is skipped here. The response
            // uses the same check, so StartConnect and EndConnect stay paired.
            if (MailFrame.Instance == null || !MailFrame.Instance.gettingMails)
            {
                ConnectingFrame.StartConnect();
            }
            mail.ReceiveAttachment msg = new mail.ReceiveAttachment { };
            msg.id = id;
            Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg net = new NetMsg((SysUtil.MsgIdSplice(26, 5)), buffer);
            App.game.netMgr.SendMsg(net);
            Debuger.Log("ReceiveAttachment : ");
        }
        /// <summary> 领取附件返回 </summary>
        public static void ReceiveAttachmentResponse(NetMsg msg)
        {
            if (MailFrame.Instance == null || !MailFrame.Instance.gettingMails)
            {
                ConnectingFrame.EndConnect();
            }
            mail.ReceiveAttachmentResponse retmsg = new mail.ReceiveAttachmentResponse { };
            retmsg = SysUtil.DeserializeProtobuf<mail.ReceiveAttachmentResponse>(msg.Value);
            if(retmsg.state)
            {
                // Runs only on success, and clears the items of the open mail before the frames
                // are refreshed.
                MailMgr.Instance.ClearMailItems();
                if (MailContentFrame.Instance != null)
                {
                    MailContentFrame.Instance.UpdateCurMail(3);
                }
                MainCityFuncFrame.Instance.UpdateMailCount(false);
                if (MailFrame.Instance != null)
                {
                     MailFrame.Instance.UpdateMails();
                }
            }
            // hasResponsed is set after every response, whether the claim succeeded or not.
            if (MailFrame.Instance != null)
            {
                MailFrame.Instance.hasResponsed = true;
            }
        }

        /// <summary> 是否拥有新邮件 </summary>
        public static void HasNewMailResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            mail.HasNewMailResponse retmsg = new mail.HasNewMailResponse { };
            retmsg = SysUtil.DeserializeProtobuf<mail.HasNewMailResponse>(msg.Value);
            if (retmsg.has_new)
            {
                // Adds one to the local unread count rather than fetching the count again, then
                // sends the menu info.
                App.game.localUserData.curMailNum++;
                MsgProfile.SendMenuInfo();
                if (MainCityFuncFrame.Instance != null)
                {
                    MainCityFuncFrame.Instance.UpdateMailCount(false);
                }
                if (MailFrame.Instance != null)
                {
                    MailFrame.Instance.UpdateMails();
                }
            }
        }
 
    }
}
