/*
 * Sends and receives the novice guide messages: a progress query, a report of finished steps, and
 * a skip-all helper. The helper compares every id in the s_guide_info table with
 * App.game.guideMgr.ComplatedGuide and reports the missing ones through SendCompleteGuide. The
 * query opens and closes the ConnectingFrame indicator, but the completion report does neither.
 */
using novice;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    internal class MsgGuide
    {
        public MsgGuide() { }

        public static void SendFindGuide()
        {
            ConnectingFrame.StartConnect(string.Empty);
            FindRoleNovice msg = new FindRoleNovice();
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(18, 0), data);
            App.game.netMgr.SendMsg(nmsg);

            Debuger.Log("SendFindGuide");
        }

        public static void ResponseFindGuide(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            FindRoleNoviceResponse resp = SysUtil.DeserializeProtobuf<novice.FindRoleNoviceResponse>(msg.Value);

        }

        public static void SendCompleteGuide(List<int> steps)
        {
            // No StartConnect is called here, and ResponseCompleteGuide does not call EndConnect,
            // so no wait indicator is shown for this exchange.
            CompleteNovice msg = new CompleteNovice();
            // Each step id is copied in order into the repeated novices field; an empty list sends
            // a message with no steps.
            for(int i =0 ,len = steps.Count; i < len; i++)
            {
                msg.novices.Add(steps[i]);
            }
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(18, 2), data);
            App.game.netMgr.SendMsg(nmsg);

            // When step 1 is among the finished steps, the cached battle skill list is replayed
            // through ResponseBattleSkillList and wingLv is reset to 0 on the client.
            if(steps.Contains(1)){
                MsgSkill.ResponseBattleSkillList(MsgSkill.battleSkillCache.list);
                App.game.localUserData.wingLv = 0;
            }
            
            Debuger.Log("SendCompleteGuide : " + steps.Count);
        }

        public static void ResponseCompleteGuide(NetMsg msg)
        {

            CompleteNoviceResponse resp = SysUtil.DeserializeProtobuf<CompleteNoviceResponse>(msg.Value);

        
            Debuger.Log("ResponseCompleteGuide finish");
        }
        public static void SendSkipAllGuide()
        {
            List<int> skipStep  = new List<int>();
            // The whole guide table is walked, and every id not already in ComplatedGuide is
            // collected as a step to skip.
            Dictionary<int, s_guide_info.s_guide_info_data>.Enumerator enumer = s_guide_info.getInstance().dataMap.GetEnumerator();
            while (enumer.MoveNext())
            { 
                if (!App.game.guideMgr.ComplatedGuide.ContainsKey(enumer.Current.Value.id))
                {
                    skipStep.Add(enumer.Current.Value.id);
                }
            }
            // A message is sent only if at least one step is still open; the dialog reflects the
            // client's view, not the server's result.
            if(skipStep.Count > 0)
            {
                SendCompleteGuide(skipStep);
                CommonDialogFrame.ShowMessage("Skip all guides success, please restart Client! \n(This message is just judged by Client, so if you really skip them decided by Server! )" );
            }
            else
            {
                CommonDialogFrame.ShowMessage("There is no guide need to be skipped!" );
            }
           

        }

    }
}
