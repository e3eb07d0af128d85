namespace Seed
{
    /// <summary>
    /// Guild battle messages, package 35: joining the challenge and the summaries of the guild
    /// fight answer with the battle map (guild.BattleSummary); entering a fight loads its scene,
    /// leaving returns to town.
    /// </summary>
    class MsgGuildBattle
    {
        public static void SendChallengeJoin()
        {
            Send(18, new guild.ChallengeJoin());
        }

        public static void ResponseChallengeJoin(NetMsg msg)
        {
            ResponseSummary(msg);
        }

        /// <summary>
        /// target 0 (from the activity list) leaves the rival to the server.
        /// </summary>
        public static void SendBattleEnter(long target = 0)
        {
            guild.BattleEnter request = new guild.BattleEnter();
            request.target_id = target;
            Send(20, request);
        }

        /// <summary>
        /// The town map is kept so that leaving comes back to it.
        /// </summary>
        public static void ResponseBattleEnter(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            guild.BattleEnterResponse response = SysUtil.DeserializeProtobuf<guild.BattleEnterResponse>(msg.Value);
            if (GuildBattleFrame.Instance != null)
            {
                GuildBattleFrame.Instance.Close();
            }
            NpcSceneState npcState = App.game.sceneMgr.State as NpcSceneState;
            if (npcState != null)
            {
                App.game.sceneMgr.SceneLastNpcMapId = npcState.MapId;
            }
            App.game.sceneMgr.enterScene(new GuildBattleSceneState(s_scene_list.GetDataById(response.scene_id).scene, App.game.sceneMgr));
            Debuger.Log("ResponseBattleEnter " + response.scene_id);
        }

        public static void SendLeave()
        {
            Send(22, new guild.Leave());
        }

        public static void ResponseLeave(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            CommonTools.ReturnToVillage(0);
        }

        public static void SendBattlePrepareSummary()
        {
            Send(24, new guild.BattlePrepareSummary());
        }

        public static void ResponseBattlePrepareSummary(NetMsg msg)
        {
            ResponseSummary(msg);
        }

        public static void SendBattleFightSummary()
        {
            Send(26, new guild.BattleFightSummary());
        }

        public static void ResponseBattleFightSummary(NetMsg msg)
        {
            ResponseSummary(msg);
        }

        private static void ResponseSummary(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            GuildBattleFrame.Show(SysUtil.DeserializeProtobuf<guild.BattleSummary>(msg.Value));
        }

        private static void Send<T>(int sub, T request)
        {
            ConnectingFrame.StartConnect(string.Empty);
            App.game.netMgr.SendMsg(new NetMsg(SysUtil.MsgIdSplice(Packages.Guild, sub), SysUtil.GetByteFromProtoBuf(request)));
        }
    }
}
