/*
 * Asks the server for a ranking list: SendFindRankingByType casts the int to ranking.RankingType
 * and sends it under id (19, 0). ResponseFindRankingByType has an empty body.
 */
namespace Seed
{
    class MsgChart
    {
     	public MsgChart()
        {
        }


        public static void SendFindRankingByType(int type)
        {
            ranking.FindRankingByType msg = new ranking.FindRankingByType();

            // The cast does not check the int, so any value is sent as a RankingType.
            msg.type = (ranking.RankingType)type;
            byte[] data = SysUtil.GetByteFromProtoBuf<ranking.FindRankingByType>(msg);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(19, 0), data);

           App.game.netMgr.SendMsg(netmsg);
           Debuger.Log("SendFindRankingByType");
        }

        public static void ResponseFindRankingByType(NetMsg msg)
        {
        }
    }
}
