namespace Seed
{
    /// <summary>
    /// Single arena and chaos battle messages. Sub-ids of package 8: 80 to 93; pushes of the
    /// server have their own ids.
    /// </summary>
    partial class MsgPVP
    {
        public static void SendSinglePvp()
        {
            ConnectingFrame.StartConnect(string.Empty);
            Send(new pvp.SinglePvp(), 80);
            Debuger.Log("SendSinglePvp");
        }

        public static void ResponseSinglePvp(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pvp.SinglePvpResponse res = SysUtil.DeserializeProtobuf<pvp.SinglePvpResponse>(msg.Value);
            SinglePvpFrame.Register();
            SinglePvpFrame.Instance.Init(res);
            App.game.guiMgr.ShowFrame("SinglePvp");
        }

        /// <summary>
        /// match: true looks for an opponent, false stops looking; friendly: a match that counts
        /// no league points.
        /// </summary>
        public static void SendSingleStartMatch(bool match, bool friendly)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pvp.SingleStartMatch msg = new pvp.SingleStartMatch();
            msg.match = match;
            msg.friendly = friendly;
            Send(msg, 81);
            Debuger.Log("SendSingleStartMatch : " + match);
        }

        public static void ResponseSingleStartMatch(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pvp.SingleStartMatchResponse res = SysUtil.DeserializeProtobuf<pvp.SingleStartMatchResponse>(msg.Value);
            if (res.match)
            {
                SingleMatchFrame.Register(true);
                // The wait screen reads the league in Start, which Register has already run.
                SingleMatchFrame.Instance.league = SinglePvpFrame.Instance.score;
                SingleMatchFrame.Instance.Start();
            }
        }

        /// <summary>
        /// An opponent was found: the arena screens go and the fight's map loads.
        /// </summary>
        public static void ResponseSingleStart(NetMsg msg)
        {
            pvp.SingleStart res = SysUtil.DeserializeProtobuf<pvp.SingleStart>(msg.Value);
            SingleMatchFrame.UnRegister();
            App.game.guiMgr.UnRegisterFrame("SinglePvp");
            s_scene_list.s_scene_list_data scene = s_scene_list.GetDataById(res.scene_id);
            EnterFight(new PvpSceneState(scene.scene, App.game.sceneMgr) { MapID = res.scene_id, battleModel = (int)res.battle_model });
        }

        /// <summary>
        /// The arena fight ended: its result and the league points now, and back to town.
        /// </summary>
        public static void ResponseSingleFinish(NetMsg msg)
        {
            pvp.SingleFinish res = SysUtil.DeserializeProtobuf<pvp.SingleFinish>(msg.Value);
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(res.win ? 880182 : 880183, res.score));
            CommonTools.ReturnToVillage();
        }

        public static void SendFallingOffCliff()
        {
            Send(new pvp.FallingOffCliff(), 84);
            Debuger.Log("SendFallingOffCliff");
        }

        public static void SendChaosPage()
        {
            ConnectingFrame.StartConnect(string.Empty);
            Send(new pvp.ChaosPage(), 85);
            Debuger.Log("SendChaosPage");
        }

        public static void ResponseChaosPage(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pvp.ChaosPageResponse res = SysUtil.DeserializeProtobuf<pvp.ChaosPageResponse>(msg.Value);
            MultiFightEnterFrame.Register(true);
            MultiFightEnterFrame.Instance.Init(res);
        }

        public static void SendChaosMatch(bool match)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pvp.ChaosMatch msg = new pvp.ChaosMatch();
            msg.match = match;
            Send(msg, 86);
            Debuger.Log("SendChaosMatch : " + match);
        }

        public static void ResponseChaosMatch(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pvp.ChaosMatchResponse res = SysUtil.DeserializeProtobuf<pvp.ChaosMatchResponse>(msg.Value);
            MultiFightEnterFrame.Instance.SetMatching(res.match);
        }

        /// <summary>
        /// A chaos battle was found: the screen goes and the battle's map loads.
        /// </summary>
        public static void ResponseChaosStart(NetMsg msg)
        {
            MultiFightEnterFrame.UnRegister();
            EnterFight(new ChaosSceneState(ChaosSceneState.SceneName, App.game.sceneMgr));
        }

        /// <summary>
        /// The battle's overlay comes when its map has loaded; the ranking and score sent before
        /// are dropped, the next ones bring them.
        /// </summary>
        public static void ResponseChaosSyncList(NetMsg msg)
        {
            pvp.ChaosSyncList res = SysUtil.DeserializeProtobuf<pvp.ChaosSyncList>(msg.Value);
            if (MultiFightUIFrame.Instance != null)
            {
                MultiFightUIFrame.Instance.ResetRank(res);
            }
        }

        public static void ResponseChaosScore(NetMsg msg)
        {
            pvp.ChaosScore res = SysUtil.DeserializeProtobuf<pvp.ChaosScore>(msg.Value);
            if (MultiFightUIFrame.Instance != null)
            {
                MultiFightUIFrame.Instance.SetScore(res.score);
            }
        }

        public static void ResponseChaosDead(NetMsg msg)
        {
            MultifightDeadFrame.Register(true);
        }

        public static void ResponseChaosRevive(NetMsg msg)
        {
            MultifightDeadFrame.UnRegister();
        }

        public static void SendChaosLeave()
        {
            ConnectingFrame.StartConnect(string.Empty);
            Send(new pvp.ChaosLeave(), 92);
            Debuger.Log("SendChaosLeave");
        }

        public static void ResponseChaosLeave(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            MultiFightUIFrame.UnRegister();
            MultifightDeadFrame.UnRegister();
            MultiFightFinishFrame.UnRegister();
            CommonTools.ReturnToVillage();
        }

        /// <summary>
        /// The chaos battle ended: every fighter's line, best first, the player's own marked.
        /// </summary>
        public static void ResponseChaosFinish(NetMsg msg)
        {
            pvp.ChaosFinish res = SysUtil.DeserializeProtobuf<pvp.ChaosFinish>(msg.Value);
            MultifightDeadFrame.UnRegister();
            MultiFightFinishFrame.Register(true);
            for (int i = 0; i < res.list.Count; i++)
            {
                pvp.ChaosFinish.Result line = res.list[i];
                MultiFightFinish.Instance.AddMultiRankItem(line.role_id, (i + 1).ToString(), line.nickname, line.kills.ToString(), line.deaths.ToString(), line.score.ToString());
            }
            MultiFightFinish.Instance.SetRankSprite();
            if (MultiFightFinish.Instance.GetMultiRankItemById(App.game.localUserData.UserID) != null)
            {
                MultiFightFinish.Instance.SetCurBg(App.game.localUserData.UserID);
            }
        }

        /// <summary>
        /// Into a fight from town, which the way back returns to.
        /// </summary>
        private static void EnterFight(SceneState fight)
        {
            NpcSceneState town = App.game.sceneMgr.State as NpcSceneState;
            if (town != null)
            {
                App.game.sceneMgr.SceneLastNpcMapId = town.MapId;
            }
            App.game.sceneMgr.enterScene(fight);
        }
    }
}
