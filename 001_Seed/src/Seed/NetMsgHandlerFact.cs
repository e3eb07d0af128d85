using System;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The one table of message id to handler. A response comes back under the id of its request;
    /// a server push has its own id. Registering one id twice is an error.
    /// </summary>
    class NetMsgHandlerFact
    {
        public delegate void MsgHandler(NetMsg msg);

        private static Dictionary<int, MsgHandler> handlers = new Dictionary<int, MsgHandler>();

        static NetMsgHandlerFact()
        {
            // signin
            Register(Packages.Account, 0, MsgAccount.ResponseLogin);
            Register(Packages.Account, 4, MsgAccount.ResponseModifyPassWord);
            Register(Packages.Account, 6, MsgAccount.ResponsePassWordInfo);
            Register(Packages.Account, 8, MsgAccount.ResponseAccountBirthdaySet);
            Register(Packages.Role, 0, MsgAccount.ResponseCreateRole);
            Register(Packages.Role, 2, MsgAccount.ResponseRoleList);
            Register(Packages.Role, 4, MsgAccount.ResponseEnterGame);
            Register(Packages.Role, 6, MsgAccount.ResponseDeleteRole);
            Register(Packages.Announcement, 0, MsgAnnouncement.ResponseGetAnnouncement);

            // world

            // social (pushes on free sub-ids: 13-1 lock, 13-3 system notice, 26-12 new mail, 4-82 and 4-83
            // dungeon invitation and member joined)
            Register(Packages.Chat, (int)chat.MessageCmd.kSendMessageCMD, MsgChat.ResponseMessage);
            Register(Packages.Chat, 1, MsgChat.ResponseLock);
            Register(Packages.Chat, (int)chat.ChatCmd.kPveMatchSendEmotionCMD, MsgChat.ResponsePveMatchEmotion);
            Register(Packages.Chat, 3, MsgChat.ResponseSystemNotice);
            Register(Packages.Contact, 0, MsgFriends.ResponseFriendsList);
            Register(Packages.Contact, 3, MsgFriends.ResponseAddFriend);
            Register(Packages.Contact, 7, MsgFriends.ResponseDeleteFriend);
            Register(Packages.Contact, 9, MsgFriends.ResponseRefuseFriend);
            Register(Packages.Contact, 11, MsgFriends.ResponseSearchFriend);
            Register(Packages.Contact, 15, MsgFriends.ResponseFindKaKao);
            Register(Packages.Contact, 17, MsgFriends.ResponseKaKaoInvitation);
            Register(Packages.Contact, 19, MsgFriends.ResponseKaKaoInvitationGiftGet);
            Register(Packages.Contact, 21, MsgFriends.ResponseKaKaoInvitationToRole);
            Register(Packages.Contact, 23, MsgFriends.ResponseKaKaoGiveGift);
            Register(Packages.Contact, 25, MsgFriends.ResponseKaKaoGetGift);
            Register(Packages.Mail, 1, MsgMail.FindMailResponse);
            Register(Packages.Mail, 3, MsgMail.ReadMailResponse);
            Register(Packages.Mail, 5, MsgMail.ReceiveAttachmentResponse);
            Register(Packages.Mail, 7, MsgMail.DelMailResponse);
            Register(Packages.Mail, 9, MsgMail.DelOpenMailResponse);
            Register(Packages.Mail, 11, MsgMail.FindCloseMailResponse);
            Register(Packages.Mail, 12, MsgMail.HasNewMailResponse);
            Register(Packages.Pve, (int)Protocol_PVE.CREATE, MsgInviteFriend.ResponseInviteCreate);
            Register(Packages.Pve, (int)Protocol_PVE.FRIEND, MsgInviteFriend.ResponseInviteFriend);
            Register(Packages.Pve, 82, MsgInviteFriend.ResponseInviteNotice);
            Register(Packages.Pve, (int)Protocol_PVE.ACCEPT, MsgInviteFriend.ResponseInviteAccept);
            Register(Packages.Pve, 83, MsgInviteFriend.ResponseInviteJoinNotice);
            Register(Packages.Pve, (int)Protocol_PVE.START, MsgInviteFriend.ResponseInviteStart);
            Register(Packages.Pve, (int)Protocol_PVE.LEAVE, MsgInviteFriend.ResponseInviteLeave);

            // tasks

            // items

            // looks
            Register(Packages.Profile, 0, MsgProfile.ResponseProfileInfo);
            Register(Packages.Profile, 2, MsgProfile.ResponseGetStamina);
            Register(Packages.Profile, 4, MsgProfile.ResponseGetUserInfo);
            Register(Packages.Profile, 6, MsgProfile.ResponseMenuInfo);
            Register(Packages.Profile, 8, MsgProfile.ResponseSync);
            Register(Packages.Profile, 9, MsgProfile.FindVipResponse);
            Register(Packages.Profile, 11, MsgProfile.ResponseAttribute);
            Register(Packages.Profile, 13, MsgProfile.ResponseBattleScore);
            Register(Packages.Profile, 15, MsgProfile.ResponseFindProfileReport);
            Register(Packages.Profile, 17, MsgProfile.ResponseFindStaminaBuy);
            Register(Packages.Profile, 19, MsgProfile.ResponseStaminaBuy);
            Register(Packages.Profile, 21, MsgProfile.RoleVipLevelUpResponse);
            Register(Packages.Profile, 22, MsgProfile.ResponsePetCombat);
            Register(Packages.GM, 0, MsgProfile.ResponseFeedback);

            // pets

            // cards

            // shop

            // guild

            // pvp

            // pve

            // events

        }

        public static void Register(int id, MsgHandler handler)
        {
            if (handlers.ContainsKey(id))
            {
                throw new ArgumentException("message id " + (id >> 16) + "-" + (id & 0xFFFF) + " has a handler already");
            }
            handlers.Add(id, handler);
        }

        private static void Register(int package, int sub, MsgHandler handler)
        {
            Register(SysUtil.MsgIdSplice(package, sub), handler);
        }

        /// <summary>
        /// A message with no handler is logged and dropped.
        /// </summary>
        public static void Handle(NetMsg msg)
        {
            MsgHandler handler;
            if (handlers.TryGetValue(msg.Id, out handler))
            {
                handler(msg);
            }
            else
            {
                Debuger.LogError("no handler for message " + (msg.Id >> 16) + "-" + (msg.Id & 0xFFFF));
            }
        }

        /// <summary>
        /// Shows an error the client found itself (an empty field, a mismatch) and ends any wait.
        /// </summary>
        public static void ErrorMsgHandlers(string info)
        {
            ConnectingFrame.EndConnect();
            CommonDialogFrame.ShowMessage(info, string.Empty, null, false);
        }

        /// <summary>
        /// Shows the text of an error id that the sign-in server answered with.
        /// </summary>
        public static void ErrorHttpMsgHandlers(int errorId)
        {
            string info = App.game.multiLangMgr.GetText(errorId);
            if (PlatformDefine.isshowerrorid)
            {
                info += " (" + errorId + ")";
            }
            ErrorMsgHandlers(info);
        }
    }
}
