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

            // world

            // social

            // tasks

            // items

            // looks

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
