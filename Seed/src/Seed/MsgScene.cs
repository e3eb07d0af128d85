namespace Seed
{
    /// <summary>
    /// Scene messages of the town map package: a scene loaded, the town left, a town changed
    /// through the portal.
    /// </summary>
    class MsgScene
    {
        /// <summary>
        /// Tells the server the scene is ready, so it may send what stands in it.
        /// </summary>
        public static void SendLoadingSceneSuccess()
        {
            raid.LoadingSceneSuccess msg = new raid.LoadingSceneSuccess();
            byte[] data = SysUtil.GetByteFromProtoBuf<raid.LoadingSceneSuccess>(msg);
            App.game.netMgr.SendMsg(new NetMsg(SysUtil.MsgIdSplice(Packages.Raid, 0), data));
            Debuger.Log("SendLoadingSceneSuccess");
        }

        /// <summary>
        /// Tells the server the player is no longer in the town.
        /// </summary>
        public static void SendLeaveCity()
        {
            raid.LeaveCity msg = new raid.LeaveCity();
            byte[] data = SysUtil.GetByteFromProtoBuf<raid.LeaveCity>(msg);
            App.game.netMgr.SendMsg(new NetMsg(SysUtil.MsgIdSplice(Packages.Raid, 2), data));
            Debuger.Log("SendLeaveCity");
        }

        public static void SendChangeMap(int mapId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            raid.ChangeMap msg = new raid.ChangeMap();
            msg.map_id = mapId;
            byte[] data = SysUtil.GetByteFromProtoBuf<raid.ChangeMap>(msg);
            App.game.netMgr.SendMsg(new NetMsg(SysUtil.MsgIdSplice(Packages.Raid, 4), data));
            Debuger.Log("SendChangeMap : " + mapId);
        }

        /// <summary>
        /// Goes to the town the server sent; a town the scene list lacks is an error.
        /// </summary>
        public static void ResponseChangeMap(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            raid.ChangeMapResponse response = SysUtil.DeserializeProtobuf<raid.ChangeMapResponse>(msg.Value);
            if (s_scene_list.GetDataById(response.map_id) == null)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("map_not_found"));
                return;
            }
            App.game.sceneMgr.SceneLastNpcMapId = response.map_id;
            App.game.sceneMgr.enterScene(NpcSceneState.Create(response.map_id));
            Debuger.Log("ResponseChangeMap : " + response.map_id);
        }
    }
}
