using System.Collections.Generic;
using UnityEngine;
using chat;

namespace Seed
{
    /// <summary>
    /// The chat screen ("Chat"): a tab per channel (world, team, private), the messages of the
    /// chosen channel and an input for the public channels. The messages are kept per channel
    /// (the last 30) while the screen is closed; private talks are also kept per role for the
    /// private chat window. A sender's name is a link that shows the sender's tip.
    /// </summary>
    class ChatFrame : GUIFrame
    {
        public static ChatFrame Instance = null;
        /// <summary>
        /// The role of the open private chat window, -1 when none is open.
        /// </summary>
        public static long curPrivateRoleId = -1;

        private const int MessageMax = 30;
        private static readonly MessageType[] Tabs = { MessageType.kWorld, MessageType.kTeam, MessageType.kPrivate };
        private static readonly string[] TypeSprites = { "chat_world", "chat_private", "chat_team", "chat_guild", "chat_team" };
        private static Dictionary<int, List<Chat.MessageUI>> channels = new Dictionary<int, List<Chat.MessageUI>>();
        private static Dictionary<long, List<Chat.MessageUI>> privateChats = new Dictionary<long, List<Chat.MessageUI>>();
        // roles whose private messages are not read yet
        private static List<long> newPrivateChatList = new List<long>();
        private static int curType = (int)MessageType.kWorld;
        private long tipRoleId = 0;

        public static void Register(bool open = false)
        {
            App.game.guiMgr.RegisterFrame<ChatFrame>("Chat");
            if (open)
            {
                App.game.guiMgr.ShowFrame("Chat", false);
            }
        }

        /// <summary>
        /// Empties every channel and private talk; a role entering the game starts on world chat.
        /// </summary>
        public static void InitPublicChatChannel()
        {
            channels.Clear();
            foreach (MessageType type in Tabs)
            {
                channels[(int)type] = new List<Chat.MessageUI>();
            }
            privateChats.Clear();
            newPrivateChatList.Clear();
            curPrivateRoleId = -1;
            curType = (int)MessageType.kWorld;
        }

        public static bool NewPrivateChatListIsNull()
        {
            return newPrivateChatList.Count == 0;
        }

        /// <summary>
        /// A world, team, guild or match message; match messages go to the team channel.
        /// </summary>
        public static void AddPublicChatMessage(SendMessageResponse response)
        {
            Chat.MessageUI ui = MakeMessage(response.type, response.send_id, response.send_name, response.send_vip, response.message_detail);
            AddToChannel(response.type == MessageType.kPveMatch ? (int)MessageType.kTeam : (int)response.type, ui);
            if (FightChat.Instance != null)
            {
                FightChat.Instance.setChatMessage(ui.typeName, ui.message);
            }
        }

        /// <summary>
        /// A private message from another role. Unless its window is open, the role is marked
        /// unread and the friend menu shows its hint. The server's copy of one's own message is
        /// dropped: it was added when sent.
        /// </summary>
        public static void AddPrivateChatMessage(SendMessageResponse response)
        {
            if (response.send_id == App.game.localUserData.UserID)
            {
                return;
            }
            AddPrivateLine(response.send_id, MakeMessage(MessageType.kPrivate, response.send_id, response.send_name, response.send_vip, response.message_detail));
            if (PrivateChatFrame.Instance == null || curPrivateRoleId != response.send_id)
            {
                if (!newPrivateChatList.Contains(response.send_id))
                {
                    newPrivateChatList.Add(response.send_id);
                }
                App.game.localUserData.menuMgr.SpecialMenuHint("friend", true);
            }
        }

        /// <summary>
        /// Sends a private message to the role of the open private chat window and adds it there.
        /// </summary>
        public static void AddPrivateChatMessage(string str)
        {
            MsgChat.SendMessage(MessageType.kPrivate, str, curPrivateRoleId);
            LocalUserData user = App.game.localUserData;
            AddPrivateLine(curPrivateRoleId, MakeMessage(MessageType.kPrivate, user.UserID, user.Nickname, user.Vip, str));
        }

        /// <summary>
        /// Opens the private chat window with the role found, with what was said so far.
        /// </summary>
        public static void ShowPrivateChatByNetData(profile.FindProfileReportResponse data)
        {
            if (PrivateChatFrame.Instance != null)
            {
                PrivateChatFrame.UnRegister();
            }
            curPrivateRoleId = data.role_id;
            newPrivateChatList.Remove(data.role_id);
            PrivateChatFrame.Register(true);
            PrivateChat.Instance.SetRole(CommonTools.GetHeadIcon(data.career), data.nickname, VipSprite(data.vip), data.level.ToString());
            List<Chat.MessageUI> list;
            if (privateChats.TryGetValue(data.role_id, out list))
            {
                list.ForEach(PrivateChat.Instance.AddMessage);
            }
        }

        public void ShowRoleTip(profile.FindProfileReportResponse data)
        {
            tipRoleId = data.role_id;
            Chat.Instance.ShowRoleTip(CommonTools.GetHeadIcon(data.career), data.nickname, VipSprite(data.vip), data.level);
        }

        public static string VipSprite(int vip)
        {
            return vip > 0 ? "vip_" + vip.ToString("00") : string.Empty;
        }

        /// <summary>
        /// "name: text"; another role's name is a link whose event carries the role id.
        /// </summary>
        static Chat.MessageUI MakeMessage(MessageType type, long roleId, string name, int vip, string text)
        {
            Chat.MessageUI ui = new Chat.MessageUI();
            ui.typeName = TypeSprites[(int)type];
            ui.vipName = VipSprite(vip);
            ui.message = name + ": " + text;
            if (roleId != App.game.localUserData.UserID && name.Length > 0)
            {
                ChatMessage.LabelEvent link = new ChatMessage.LabelEvent();
                link.beginCharId = 0;
                link.endCharId = name.Length - 1;
                link.eventInfo = roleId.ToString();
                ui.eventList.Add(link);
            }
            return ui;
        }

        static void AddPrivateLine(long roleId, Chat.MessageUI ui)
        {
            List<Chat.MessageUI> list;
            if (!privateChats.TryGetValue(roleId, out list))
            {
                list = privateChats[roleId] = new List<Chat.MessageUI>();
            }
            AddLimited(list, ui);
            AddToChannel((int)MessageType.kPrivate, ui);
            if (PrivateChatFrame.Instance != null && curPrivateRoleId == roleId)
            {
                PrivateChat.Instance.AddMessage(ui);
            }
        }

        static bool AddLimited(List<Chat.MessageUI> list, Chat.MessageUI ui)
        {
            list.Add(ui);
            if (list.Count > MessageMax)
            {
                list.RemoveAt(0);
                return true;
            }
            return false;
        }

        static void AddToChannel(int type, Chat.MessageUI ui)
        {
            List<Chat.MessageUI> list;
            if (!channels.TryGetValue(type, out list))
            {
                list = channels[type] = new List<Chat.MessageUI>();
            }
            bool dropped = AddLimited(list, ui);
            if (Instance != null && curType == type)
            {
                if (dropped)
                {
                    ShowChannel(type);
                }
                else
                {
                    Chat.Instance.AddMessage(ui);
                }
            }
        }

        static void ShowChannel(int type)
        {
            curType = type;
            List<Chat.MessageUI> list;
            if (!channels.TryGetValue(type, out list))
            {
                list = channels[type] = new List<Chat.MessageUI>();
            }
            Chat.Instance.SetMessage(list, type, type != (int)MessageType.kPrivate);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Chat_Tag", Chat_Tag);
            App.game.guiMgr.RegisterEvent("Chat_Submit", Chat_Submit);
            App.game.guiMgr.RegisterEvent("Chat_Role", Chat_Role);
            App.game.guiMgr.RegisterEvent("Chat_PrivateChat", Chat_PrivateChat);
            App.game.guiMgr.RegisterEvent("Chat_CloseTip", Chat_CloseTip);
            App.game.guiMgr.RegisterCloseEvent("Chat", Chat_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Chat_Tag");
            App.game.guiMgr.UnRegisterEvent("Chat_Submit");
            App.game.guiMgr.UnRegisterEvent("Chat_Role");
            App.game.guiMgr.UnRegisterEvent("Chat_PrivateChat");
            App.game.guiMgr.UnRegisterEvent("Chat_CloseTip");
            App.game.guiMgr.UnRegisterCloseEvent("Chat");
        }

        public override void Start()
        {
            base.Start();
            List<Chat.TagUI> tags = new List<Chat.TagUI>();
            foreach (MessageType type in Tabs)
            {
                Chat.TagUI tag = new Chat.TagUI();
                tag.type = (int)type;
                tag.name = App.game.multiLangMgr.GetText("chat_tab_" + (int)type);
                tags.Add(tag);
            }
            Chat.Instance.SetTag(tags, curType);
            Chat.Instance.roleTipTran.localScale = Vector3.zero;
            ShowChannel(curType);
        }

        void Chat_Tag(string msg)
        {
            ShowChannel(int.Parse(msg));
        }

        /// <summary>
        /// Sends the input to the channel shown; blank text is dropped unsent.
        /// </summary>
        void Chat_Submit(string msg)
        {
            string str = Chat.Instance.inputLab.value;
            Chat.Instance.inputLab.value = string.Empty;
            if (string.IsNullOrEmpty(str.Trim()))
            {
                return;
            }
            MsgChat.SendMessage((MessageType)curType, CommonTools.TextFilter(str));
        }

        /// <summary>
        /// A sender's name: msg is the role id; its tip shows once the role is found.
        /// </summary>
        void Chat_Role(string msg)
        {
            MsgProfile.SendFindProfileReport(long.Parse(msg), 1);
        }

        void Chat_PrivateChat(string msg)
        {
            Chat_CloseTip(msg);
            MsgProfile.SendFindProfileReport(tipRoleId, 0);
        }

        void Chat_CloseTip(string msg)
        {
            Chat.Instance.roleTipTran.localScale = Vector3.zero;
        }

        void Chat_Close(string msg)
        {
            App.game.guiMgr.UnRegisterFrame("Chat");
        }
    }
}
