/*
 * Sends chat requests and handles chat replies. Each sender builds a protobuf request, serializes
 * it, wraps it in a NetMsg whose id is spliced from the Chat package and a command, and passes it
 * to the network manager. Each handler deserializes msg.Value into its response type and forwards
 * the result to a UI frame: a tip, the chat lists, the notice list, or bubbles above actors. All
 * methods are static and share no state.
 */
using UnityEngine;
using System;
using chat;
using pve;

namespace Seed
{
    internal class MsgChat
    {
        /// <summary>
        /// Does nothing; every member is static, so an instance carries no state.
        /// </summary>
        public MsgChat()
        {
        }

        /// <summary>
        /// 禁言
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseLock(NetMsg msg)
        {
            LockResponse response = SysUtil.DeserializeProtobuf<LockResponse>(msg.Value);
            Debuger.Log("ResponseLock : " + response.lockedAt);

            // lockedAt is turned into a DateTime, and each part goes to text 700325 as a separate
            // string with no zero padding, so a time of 09:05 yields hour "9" and minute "5".
            DateTime time = TimeMgr.FormatStamp(response.lockedAt);
            string year = time.Year.ToString();
            string month = time.Month.ToString();
            string day = time.Day.ToString();
            string hour = time.Hour.ToString();
            string minute = time.Minute.ToString();

            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700325, year, month, day, hour, minute));
        }


        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="str"></param>
        /// <param name="target"></param>
        public static void SendMessage(MessageType type, string str, long target = 0)
        {
            SendMessage sendMessage = new SendMessage();
            sendMessage.type = type;
            sendMessage.detail = str;
            // target_id is set only for private messages; for other types the target argument is
            // ignored and the field keeps its protobuf default.
            if (type == MessageType.kPrivate)
            {
                sendMessage.target_id = target;
            }

            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(sendMessage);
            // Chat and the emote request below share the chat package and differ by sub-id, so
            // the two go out with different message ids.
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Chat, (int)MessageCmd.kSendMessageCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendMessage");
        }

        /// <summary>
        /// 返回消息
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseMessage(NetMsg msg)
        {
            SendMessageResponse response = SysUtil.DeserializeProtobuf<SendMessageResponse>(msg.Value);
            // Every non-private type, including team, alliance and PVE match, goes to the public
            // chat list.
            if (response.type == MessageType.kPrivate)
            {
                ChatFrame.AddPrivateChatMessage(response);
            }
            else
            {
                ChatFrame.AddPublicChatMessage(response);
            }

            // Only kPveMatch does anything beyond the chat list; the other cases are empty.
            switch (response.type)
            {
                case MessageType.kPrivate:
                    {
                        break;
                    }

                case MessageType.kTeam:
                    {
                        break;
                    }

                case MessageType.kAlliance:
                    {
                        break;
                    }

                case MessageType.kPveMatch:
                    {
                        // When the actor blood frame is not open, no bubble is shown, but the
                        // message has already been added to the chat list above.
                        if (ActorBloodFrame.Instance != null)
                        {
                            ActorBloodFrame.Instance.AddChatBubble(response.send_id, response.message_detail);
                        }
                        break;
                    }

                default:
                    {
                        break;
                    }
            }

            Debuger.Log("ResponseMessage");
        }

        /// <summary>
        /// 收到系统的公告
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseSystemNotice(NetMsg msg)
        {
            SystemNoticeResponse response = SysUtil.DeserializeProtobuf<SystemNoticeResponse>(msg.Value);

            // response.info is passed through unchanged.
            NoticeFrame.AddNotice(response.info);
            Debuger.Log("ResponseSystemNotice");
        }

        /// <summary>
        /// PVE匹配中发送表情
        /// </summary>
        public static void SendPveMatchEmotion(int emotionID)
        {
            PveMatchSendEmotion send_data = new PveMatchSendEmotion();
            // The emotion id is the only field sent.
            send_data.emotion_id = emotionID;

            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(send_data);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Chat, (int)ChatCmd.kPveMatchSendEmotionCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendPveMatchEmotion");
        }

        /// <summary>
        /// PVE匹配中发送表情回调
        /// </summary>
        public static void ResponsePveMatchEmotion(NetMsg msg)
        {
            PveMatchSendEmotionResponse response = SysUtil.DeserializeProtobuf<PveMatchSendEmotionResponse>(msg.Value);

            //显示表情聊天气泡
            if (TeamMembersFrame.Instance != null && BattlePlayerInfoFrame.Instance != null)
            {
                // The emotion id selects a row in s_multi_facework_info, and that row's
                // describe_id is looked up as localized text with no format arguments.
                string facework = App.game.multiLangMgr.GetText(s_multi_facework_info.GetDataById(response.emotion_id).describe_id, null);
                // All three frames must exist for a bubble to appear; otherwise the response only
                // reaches the log.
                if (ActorBloodFrame.Instance != null)
                {
                    ActorBloodFrame.Instance.AddChatBubble(response.role_id, facework);
                }
            }

            Debuger.Log("ResponsePveMatchEmotion");
        }
    }
}
