/*
 * Sends title requests to list, enable and disable the player's titles, and handles their replies
 * plus a sync pushed by the server. List replies go to ProfileFrame.Instance.ShowMyTitle, and
 * enable and disable replies set the frame's title state. A failed enable shows a localized tip
 * and requests the list again, so the profile is repainted from fresh data. The sync updates
 * App.game.localUserData.titleId, where 0 means no title, and the title shown over the player.
 */
using UnityEngine;

namespace Seed
{
    class MsgRoleTitle
    {
        public MsgRoleTitle()
        {

        }

        //称号列表（31.0）
        static public void SendList()
        {
            ConnectingFrame.StartConnect();
            title.List msg = new title.List();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Title, (byte)title.TitleMsg.LIST), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendList");
        }
        static public void ResponseList(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            title.ListResponse response = SysUtil.DeserializeProtobuf<title.ListResponse>(msg.Value);

            ProfileFrame.Instance.ShowMyTitle(response);
            Debuger.Log("ResponseList");
        }

        //使能称号（31.2）
        static public void SendEnable(int id)
        {
            ConnectingFrame.StartConnect();
            title.Enable msg = new title.Enable();
            // The chosen id is sent as title_id.
            msg.title_id = id;

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Title, (byte)title.TitleMsg.ENABLE), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendEnable");
        }
        static public void ResponseEnable(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            title.EnableResponse response = SysUtil.DeserializeProtobuf<title.EnableResponse>(msg.Value);

            // On false the title is treated as expired: TitleOverdue shows a tip and sends a new
            // list request, whose reply repaints the profile.
            if (response.success)
            {
                ProfileFrame.Instance.myTitleState(true);
            }
            else
            {
                TitleOverdue();
            }          
            Debuger.Log("ResponseEnable");
        }

        //禁用称号（31.4）
        static public void SendDisable()
        {
            ConnectingFrame.StartConnect();
            title.Disable msg = new title.Disable();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Title, (byte)title.TitleMsg.DISABLE), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendDisable");
        }
        static public void ResponseDisable(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            title.DisableResponse response = SysUtil.DeserializeProtobuf<title.DisableResponse>(msg.Value);

            // The reply body is not read; the title state is switched off on any reply.
            ProfileFrame.Instance.myTitleState(false);
            Debuger.Log("ResponseDisable");
        }

        //称号状态发现变化（下行）
        static public void ResponseSync(NetMsg msg)
        {
            title.Sync response = SysUtil.DeserializeProtobuf<title.Sync>(msg.Value);

            // Loss is handled before gain, so a sync that swaps titles ends with the new id. With
            // titleId 0 and lose_title_id 0, this branch also runs and clears an already empty
            // title.
            if (response.lose_title_id == App.game.localUserData.titleId)
            {
                App.game.localUserData.titleId = 0;

                ActorBloodFrame.Instance.DeleteTitle(App.game.localUserData.UserID);
            }
            
            // A get_title_id of 0 means nothing was gained. Example: titleId 5, lose 5, get 8 sets
            // titleId to 0 and deletes the label, then sets titleId to 8 and adds title 8 to the
            // player object.
            if (response.get_title_id != 0)
            {
                App.game.localUserData.titleId = response.get_title_id;

                PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
                // Without a player object only the stored id changes.
                if (player != null)
                {
                    player.AddTitle (App.game.localUserData.titleId, true);
                }
            }
            

            Debuger.Log("ResponseSync");
        }
        /// <summary>
        /// Shared failure path for enable, showing text 700426 from the language table before
        /// refreshing the list.
        /// </summary>
        static void TitleOverdue()
        { 
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700426));
            SendList();
        }
    }
}
