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
            Register(Packages.Task, (int)task.ID.ID_FindRoleTask, MsgTask.ResponseFindRoleTask);
            Register(Packages.Task, (int)task.ID.ID_AcceptTask, MsgTask.ResponseAcceptTask);
            Register(Packages.Task, (int)task.ID.ID_CancelTask, MsgTask.ResponseCancelTask);
            Register(Packages.Task, (int)task.ID.ID_SubmitTask, MsgTask.ResponseSubmitTask);
            Register(Packages.Task, (int)task.ID.ID_FreshTaskDaily, MsgTask.ResponseFreshTaskDaily);
            Register(Packages.Task, (int)task.ID.ID_ExpCancel, MsgTask.ResponseExpCancel);
            Register(Packages.Task, (int)task.ID.ID_ExpList, MsgTask.ResponseExpList);
            // the server's pushes of a task made active, accepted for the role, or with new conditions
            Register(Packages.Task, 14, MsgTask.ResponseActiveTaskAtuo);
            Register(Packages.Task, 15, MsgTask.ResponseAcceptTaskAtuo);
            Register(Packages.Task, 16, MsgTask.ResponseUpdateTaskAtuo);
            Register(Packages.Dialogue, (int)dialogue.ID.ID_DialogueNPC, MsgTask.ResponseDialogueNPC);
            Register(Packages.Pve, (int)pve.ID.ID_EnterResource, MsgTask.ResponseEnterResource);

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
            Register(Packages.Pvp, 42, MsgTournament.ResponseContestShow);
            Register(Packages.Pvp, 44, MsgTournament.ResponseContestRanking);
            Register(Packages.Pvp, 46, MsgTournament.ResponseContestMatch);
            Register(Packages.Pvp, 48, MsgTournament.ResponseContestStart);
            Register(Packages.Pvp, 49, MsgTournament.ResponseContestFinish);
            Register(Packages.Pvp, 50, MsgTournament.ResponseContestLeave);
            Register(Packages.Pvp, 53, MsgTournament.ResponseContestReward);
            Register(Packages.Ranking, (int)ranking.RankingMsg.FIND_RANKING_BY_TYPE, MsgRank.ResponseFindRankingByType);
            Register(Packages.Ranking, (int)ranking.RankingMsg.FIND_RANKING_ORANGE, MsgRank.ResponseFindRole);
            Register(Packages.Ranking, (int)ranking.RankingMsg.RANKING_MODEL, MsgRank.ResponseRankingModel);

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
