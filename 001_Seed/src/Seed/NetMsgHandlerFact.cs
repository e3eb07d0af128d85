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

            // social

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
            Register(Packages.Trump, 0, MsgWeapon.ShowResponse);
            Register(Packages.Trump, 2, MsgWeapon.ReceiveDailyRewardResponse);
            Register(Packages.Trump, 4, MsgWeapon.ImmitSoulResponse);
            Register(Packages.Wing, 2, MsgWing.ResponseWingUpgrade);
            Register(Packages.Skill, 0, MsgSkill.ResponseSkillList);
            Register(Packages.Skill, 2, MsgSkill.ResponseUpgradeLevel);
            Register(Packages.Skill, 4, MsgSkill.ResponseActivateRune);
            Register(Packages.Skill, 6, MsgSkill.ResponseSwitchSkill);
            Register(Packages.Skill, 8, MsgSkill.ResponseSwitchRune);
            Register(Packages.Skill, 10, MsgSkill.ResponseBattleSkillList);
            Register(Packages.Skill, 12, MsgSkill.ResponseConfirmSkill);
            Register(Packages.Title, (int)title.TitleMsg.LIST, MsgRoleTitle.ResponseList);
            Register(Packages.Title, (int)title.TitleMsg.ENABLE, MsgRoleTitle.ResponseEnable);
            Register(Packages.Title, (int)title.TitleMsg.DISABLE, MsgRoleTitle.ResponseDisable);
            Register(Packages.Title, 6, MsgRoleTitle.ResponseSync);
            Register(Packages.Words, (int)words.WordsCmd.kFindWordsCMD, MsgConstellation.ResponseFindWords);
            Register(Packages.Words, (int)words.WordsCmd.kGrowthSoulCMD, MsgConstellation.ResponseGrowthSoul);
            Register(Packages.Words, (int)words.WordsCmd.kAddSoulPropertyCMD, MsgConstellation.ResponseAddSoulProperty);
            Register(Packages.Words, (int)words.WordsCmd.kFindDiligenceCMD, MsgConstellation.ResponseFindDiligence);
            Register(Packages.Words, (int)words.WordsCmd.kDiligenceCMD, MsgConstellation.ResponseDiligence);
            Register(Packages.Words, (int)words.WordsCmd.kActiveWordsCMD, MsgConstellation.ResponseActiveWords);
            Register(Packages.Words, (int)words.WordsCmd.kReceiveStarsCMD, MsgConstellation.ResponseReceiveStars);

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
