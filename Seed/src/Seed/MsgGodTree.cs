/*
 * Builds the god tree requests (collect output, bless, open the activity page) as protobuf
 * messages and handles the server's replies. Each Send method opens the ConnectingFrame wait
 * indicator and each Response method closes it with EndConnect, so every request is paired with
 * its response. Payloads are serialized with SysUtil.GetByteFromProtoBuf, wrapped in a NetMsg
 * whose id comes from SysUtil.MsgIdSplice(38, n), and sent through App.game.netMgr. Replies are
 * passed to the GodTreeFrame singleton, and the page reply also rebuilds the GodTree log list when
 * the page belongs to the local user.
 */
using homeland;

namespace Seed
{
    class MsgGodTree
    {
        public MsgGodTree() { }

        /// <summary>
        /// 领取神树产出
        /// </summary>
        public static void SendAcquire()
        {
            // The wait indicator opened here stays up until ResponseAcquire calls EndConnect.
            ConnectingFrame.StartConnect(string.Empty);
            // No fields are set, so the message id alone identifies the request.
            TreeAcquire msg = new TreeAcquire();

            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(38, 11), data);
            App.game.netMgr.SendMsg(nmsg);
        }

        /// <summary>
        /// 领取神树产出 响应
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseAcquire(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
          
            // The reply payload is not read; the harvest is driven only by the reply arriving.
            GodTreeFrame.Instance.Harvest();
        }

        /// <summary>
        /// 施肥
        /// </summary>
        public static void SendBless(int role_id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            TreeBless msg = new TreeBless();
            // This role_id is an int, while SendTreePage takes a long role id.
            msg.role_id = role_id;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(38, 9), data);
            App.game.netMgr.SendMsg(nmsg);
        }
        /// <summary>
        /// 施肥 响应
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseBless(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            TreeBlessResponse blessResp = SysUtil.DeserializeProtobuf<homeland.TreeBlessResponse>(msg.Value);

            GodTreeFrame.Instance.Bless(blessResp);
        }
 

        /// <summary>
        /// 神树活动页面
        /// </summary>
        public static void SendTreePage(long roleId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            TreePage msg = new TreePage();
            msg.role_id = roleId;

            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nmsg = new NetMsg(SysUtil.MsgIdSplice(38, 7), data);
            App.game.netMgr.SendMsg(nmsg);
        }

        /// <summary>
        /// 神树活动页面 响应
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseTreePage(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            TreePageResponse resp = SysUtil.DeserializeProtobuf<homeland.TreePageResponse>(msg.Value);

            if(msg == null)
            {
                return;
            }

            // If the frame is not open yet, it is registered and shown first, and then SetInfo is
            // called on GodTreeFrame.Instance.
            if(GodTreeFrame.Instance == null)
            {
                GodTreeFrame.Register(false);
                App.game.guiMgr.ShowFrame("GodTree", false);
            }
                

            GodTreeFrame.Instance.SetInfo(resp);

            //己
            if (resp.role_id == App.game.localUserData.UserID)
            {
                // Old entries are cleared before the refill, so repeated page replies do not stack
                // duplicates.
                GodTree.Instance.logItemsCtr.ClearItems();

                //记录日志
                for (int i = 0; i < resp.logs.Count; i++)
                {
                    // This is checked on every pass, and returning here drops the remaining logs.
                    if(GodTree.Instance == null)
                    {
                        return;
                    }

                    string log = string.Empty;
                    TreePageResponse.RecordLog curlog = resp.logs[i];
                    //系统日志
                    if (curlog.type == 1)
                    {
                        // The log's param is inserted into the text for id 8000398, and the item
                        // is created with id 0.
                        log += App.game.multiLangMgr.GetText(8000398, curlog.param.ToString());
                        GodTree.Instance.logItemsCtr.CreateLogItem(log, 0);
                        
                    }
                    //他人施肥
                    else if(curlog.type == 2)
                    {
                        // The nickname is wrapped in blue color tags, and created_at is formatted
                        // by getTimeString; the item gets the author's role_id cast to int.
                        log = CommonTools.color_blue + curlog.nickname + CommonTools.multiLanguageColor_end + App.game.multiLangMgr.GetText(8000385, CommonTools.getTimeString(curlog.created_at));
                        GodTree.Instance.logItemsCtr.CreateLogItem(log, (int)curlog.role_id);
                    }
                    else
                    {
                        // An unknown type ends the whole loop, so later entries are not shown.
                        return;
                    }
                }
                
            }
        }
    }
}
