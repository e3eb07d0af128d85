/*
 * Sends ranking requests and passes their replies on: a ranking list by type, the player's own
 * role ranking, and model data for the ranking scene. Both list replies go to
 * RankMgr.Instance.ResponseRanking. The by-type reply first registers and shows the Ranking frame,
 * once, guarded by RankMgr.Instance.initFlag. The model request stores the chosen type on
 * RankingUIFrame.Instance and removes any shown avatar, and its reply is applied only while the
 * scene is a RankSceneState.
 */
using UnityEngine;

namespace Seed
{
    class MsgRank
    {
        //排行榜（5.1）
        public MsgRank()
        {

        }

        static public void SendFindRankingByType(ranking.RankingType type)
        {
            ConnectingFrame.StartConnect();

            ranking.FindRankingByType msg = new ranking.FindRankingByType();
            msg.type = type;

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Ranking, (byte)ranking.RankingMsg.FIND_RANKING_BY_TYPE), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendFindRankingByType");
        }
        static public void ResponseFindRankingByType(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            ranking.FindRankingByTypeResponse response = SysUtil.DeserializeProtobuf<ranking.FindRankingByTypeResponse>(msg.Value);

            // initFlag makes registration and showing happen once; later replies only update the
            // data.
            if (!RankMgr.Instance.initFlag)
            {
                RankMgr.Instance.initFlag = true;
                RankFrame.Register();
                App.game.guiMgr.ShowFrame("Ranking", false);
            }

            RankMgr.Instance.ResponseRanking(response);
            Debuger.Log("ResponseFindRankingByType");
        }


        static public void SendFindRole()
        {
            ConnectingFrame.StartConnect();

            ranking.FindRole msg = new ranking.FindRole();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            // The own-role request is sent under the FIND_RANKING_ORANGE message code.
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Ranking, (byte)ranking.RankingMsg.FIND_RANKING_ORANGE), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendFindRole");
        }
        static public void ResponseFindRole(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            ranking.FindRoleResponse response = SysUtil.DeserializeProtobuf<ranking.FindRoleResponse>(msg.Value);

            // The own-role reply goes through the same ResponseRanking call as the by-type list,
            // so RankMgr takes both response types.
            RankMgr.Instance.ResponseRanking(response);
            Debuger.Log("ResponseFindRole");
        }

        static public void SendRankingModel(ranking.RankingType type)
        {
            ConnectingFrame.StartConnect();
            //进入排行榜新场景，获取数据的同时显示数据
            if (App.game.sceneMgr.State is RankSceneState)
            {
                RankSceneState rankState = App.game.sceneMgr.State as RankSceneState;
                rankState.RemoveAvatar();
            }
            // nowType is set before sending, so the UI holds the requested type while the reply is
            // pending.
            RankingUIFrame.Instance.nowType = type;
            ranking.RankingModel msg = new ranking.RankingModel();
            msg.type = type;
            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Ranking, (byte)ranking.RankingMsg.RANKING_MODEL), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendRankModel : " + type);
        }


        static public void ResponseRankingModel(NetMsg msg)
        {
            ranking.RankingModelResponse response = SysUtil.DeserializeProtobuf<ranking.RankingModelResponse>(msg.Value);
            // If the scene changed before the reply arrived, the data is dropped and only the log
            // runs.
            if (App.game.sceneMgr.State is RankSceneState)
            {
                RankSceneState rankState = App.game.sceneMgr.State as RankSceneState;
                rankState.InitData(response);
            }
            Debuger.Log("ResponseRankingModel " + response.list.Count);
        }
    }

}
