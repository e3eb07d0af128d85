/*
 * Client side of the wanted challenge list. Each Send method shows the connecting indicator,
 * builds a protobuf request with no fields or one field, and sends it under Packages.Wanted with
 * its own sub-id. Each Response method hides the indicator, deserializes the reply and pushes it
 * into WantedList, WantedListFrame and related frames. State passes between handlers through
 * App.game.localUserData and WantedListFrame.Instance. The list reply stores the rank, the
 * challenge count and the cooldown there, ResponseChallenge spends a challenge, and the purchase
 * and cooldown-reset replies overwrite those values. ResponseHistoryRankingReward fills
 * HistroyRank and WantedDiamond, which the list reply later reads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using wanted;

namespace Seed
{
    /// <summary>
    /// Every method is static and the constructor is empty, so no instance state exists; all
    /// handlers share state through singletons such as WantedList.Instance and
    /// WantedListFrame.Instance.
    /// </summary>
    class MsgWanted
    {
        public MsgWanted()
        {
        }

        /// <summary>
        /// 获取挑战列表信息
        /// </summary>
        public static void SendWantedListInfo()
        {
            // The indicator started here stays up until ResponseWantedListInfo calls
            // ConnectingFrame.EndConnect.
            ConnectingFrame.StartConnect(string.Empty);


            WantedListInfo wantedListInfo = new WantedListInfo();

            byte[] buffer = SysUtil.GetByteFromProtoBuf(wantedListInfo);


            // MsgIdSplice joins the package and sub-id 0 into one message id; the other requests
            // here use sub-ids 2 (refresh), 4 (purchase), 6 (challenge), 9 (leave) and 13
            // (cooldown reset).
            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Wanted, 0), buffer);

            App.game.netMgr.SendMsg(_netMsg);
            Debuger.Log("WantedListInfo");
        }

        /// <summary>
        /// 收到挑战列表信息
        /// </summary>
        public static void ResponseWantedListInfo(NetMsg msg)
        {
            ConnectingFrame.EndConnect();


            Debuger.Log("ResponseWantedListInfo");

            WantedListInfoResponse response = SysUtil.DeserializeProtobuf<WantedListInfoResponse>(msg.Value);

            // The list frame is registered before the WantedList.Instance fields below are
            // written.
            WantedListFrame.Register(true);
            WantedList.Instance.Information_nickname.text = App.game.localUserData.Nickname;
            string text = string.Empty;
            // The career code picks the localized career name, and codes 3 and 4 take the keys
            // career_4 and career_3. Any other code leaves text empty, so the career label ends in
            // just the colon.
            if (App.game.localUserData.Career == 1)
            {
                text = App.game.multiLangMgr.GetText("career_1");
            }
            else if (App.game.localUserData.Career == 2)
            {
                text = App.game.multiLangMgr.GetText("career_2");
            }
            else if (App.game.localUserData.Career == 4)
            {
                text = App.game.multiLangMgr.GetText("career_3");
            }
            else if (App.game.localUserData.Career == 3)
            {
                text = App.game.multiLangMgr.GetText("career_4");
            }

            // Each record becomes one localized line, and dlt is origin_rank minus rank. For
            // example, origin_rank 12 and rank 8 give dlt 4, so a won record uses the key that
            // shows the new rank, 8 (wanted_record1 or 5). A dlt of 0 uses the key with only the
            // name.
            int i = 0;
            int cnt = response.records.Count;
            while (i < cnt)
            {
                string record_text = string.Empty;
                // A non-empty attacked name marks a record in which another player attacked, and
                // that name fills the text; otherwise the attack name is used with keys 5 to 8.
                if (SysUtil.HasValue(response.records[i].attacked))
                {
                    // 别人打自己

                    if (response.records[i].is_win)
                    {
                        int dlt = response.records[i].origin_rank - response.records[i].rank;
                        if (dlt > 0)
                        {
                            record_text = App.game.multiLangMgr.GetText("wanted_record1", new string[] { response.records[i].attacked, response.records[i].rank.ToString() });
                        }
                        else
                        {
                            record_text = App.game.multiLangMgr.GetText("wanted_record2", new string[] { response.records[i].attacked });
                        }
                    }
                    else
                    {
                        // On a loss the key with the rank (3 or 7) is used only when dlt is
                        // negative, meaning the rank number grew; for example, origin_rank 8 and
                        // rank 12 give dlt -4.
                        int dlt = response.records[i].origin_rank - response.records[i].rank;
                        if (dlt < 0)
                        {
                            record_text = App.game.multiLangMgr.GetText("wanted_record3", new string[] { response.records[i].attacked, response.records[i].rank.ToString() });
                        }
                        else
                        {
                            record_text = App.game.multiLangMgr.GetText("wanted_record4", new string[] { response.records[i].attacked });
                        }
                    }
                }
                else
                {
                    // 自己打别人

                    if (response.records[i].is_win)
                    {
                        int dlt = response.records[i].origin_rank - response.records[i].rank;
                        if (dlt > 0)
                        {
                            record_text = App.game.multiLangMgr.GetText("wanted_record5", new string[] { response.records[i].attack, response.records[i].rank.ToString() });
                        }
                        else
                        {
                            record_text = App.game.multiLangMgr.GetText("wanted_record6", new string[] { response.records[i].attack });
                        }
                    }
                    else
                    {
                        int dlt = response.records[i].origin_rank - response.records[i].rank;
                        if (dlt < 0)
                        {
                            record_text = App.game.multiLangMgr.GetText("wanted_record7", new string[] { response.records[i].attack, response.records[i].rank.ToString() });
                        }
                        else
                        {
                            record_text = App.game.multiLangMgr.GetText("wanted_record8", new string[] { response.records[i].attack });
                        }
                    }
                }

                WantedList.Instance.AddRecord(record_text);

                i++;
            }
            WantedList.Instance.Information_career.text = App.game.multiLangMgr.GetText("career") + ":" + text;
            WantedList.Instance.Information_level.text = "Lv." + App.game.localUserData.Level;
            // WantedRank in local user data is overwritten with the server's rank on every list
            // reply.
            App.game.localUserData.WantedRank = response.role_info.rank;

            // WantedDiamond starts out meaning nothing to show at -1 and is set by
            // ResponseHistoryRankingReward. The ranking popup appears only once a value other than
            // -1 has been stored.
            if (App.game.localUserData.WantedDiamond != -1)
            {
                WantedRankingFrame.Register(true);
                WantedRankingFrame.Instance.SetRank(App.game.localUserData.HistroyRank, response.role_info.rank, App.game.localUserData.WantedDiamond);
            }

            WantedList.Instance.Statistics_rank.text = response.role_info.rank.ToString();
            WantedList.Instance.Statistics_histroy.text = response.history_ranking.ToString();
            // The win and lose counts fill the two placeholders of text 700355.
            WantedList.Instance.Statistics_win.text = App.game.multiLangMgr.GetText(700355, new string[] { response.role_info.win.ToString(), response.role_info.lose.ToString() });
            // With zero challenges left, the count is wrapped in a red color tag and the purchase
            // price is read from config key wanted_challenge_price. Otherwise the plain count is
            // shown and the price label is left unchanged.
            if (response.challenge == 0)
            {
                WantedList.Instance.Challenge.text = App.game.multiLangMgr.GetText("fight_times") + ":[ff0000]" + response.challenge + "[-]";
                WantedList.Instance.Purchase_price.text = SysDef.GetConfig("wanted_challenge_price");
            }
            else
            {
                WantedList.Instance.Challenge.text = App.game.multiLangMgr.GetText("fight_times") + ":" + response.challenge;
            }

            // The purchase transform is shown by scaling it to one and hidden by scaling it to
            // zero; it is visible only while escape_cooldown is positive.
            if (response.escape_cooldown > 0)
            {
                WantedList.Instance.Trans_Purchase.localScale = UnityEngine.Vector3.one;
            }
            else
            {
                WantedList.Instance.Trans_Purchase.localScale = UnityEngine.Vector3.zero;
            }

            // These frame fields are what later handlers change: ResponseChallenge decrements
            // challenge, and the purchase and cooldown-reset replies overwrite challenge and
            // cooltime.
            WantedListFrame.Instance.rank = response.role_info.rank;
            WantedListFrame.Instance.rewardTime = response.fetch_reward;
            WantedListFrame.Instance.rewardNum = CommonTools.GetWantedListRewardNum(response.role_info.rank);
            WantedListFrame.Instance.challenge = response.challenge;
            WantedListFrame.Instance.cooltime = response.escape_cooldown;
        }

        /// <summary>
        /// Asks for a new set of rivals; ResponseRefresh rebuilds the list from the reply.
        /// </summary>
        public static void SendRefresh()
        {
            ConnectingFrame.StartConnect(string.Empty);


            Refresh refresh = new Refresh();

            byte[] buffer = SysUtil.GetByteFromProtoBuf(refresh);


            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Wanted, 2), buffer);

            App.game.netMgr.SendMsg(_netMsg);
            Debuger.Log("SendRefresh");
        }

        public static void ResponseRefresh(NetMsg msg)
        {
            ConnectingFrame.EndConnect();


            RefreshResponse response = SysUtil.DeserializeProtobuf<RefreshResponse>(msg.Value);


            Debuger.Log("ResponseRefresh " + response.list.Count);

            // Rivals are cleared first so the list holds only this reply's entries, and index i
            // below matches the item GetItemByIndex returns.
            WantedList.Instance.ClearRivals();


            int i = 0;
            int cnt = response.list.Count;
            while (i < cnt)
            {
                // The VIP level is turned into a string by concatenation, and the rank and level
                // labels get their prefixes here.
                WantedList.Instance.AddRival(
                    response.list[i].role_id,
                    response.list[i].nickname,
                    CommonTools.GetHeadIcon(response.list[i].career),
                    response.list[i].vip + string.Empty,
                     App.game.multiLangMgr.GetText("rank") + ":" + response.list[i].rank,
                    "lv." + response.list[i].level);

                // When no item exists at this index, the VIP badge is skipped for that rival.
                WantedListVivalItem item = WantedList.Instance.GetItemByIndex(i);
                if (item != null)
                {
                    // VIP levels below 10 are zero-padded in the sprite name, so level 7 becomes
                    // vip_07 and level 12 becomes vip_12. Every UISprite under the badge, inactive
                    // ones included, gets the same name.
                    if (response.list[i].vip > 0)
                    {
                        item.VipTrans.localScale = UnityEngine.Vector3.one;
                        UISprite[] sprites = item.VipTrans.gameObject.GetComponentsInChildren<UISprite>(true);

                        foreach (UISprite sp in sprites)
                        {
                            if (response.list[i].vip < 10)
                            {
                                sp.spriteName = "vip_0" + response.list[i].vip;
                            }
                            else
                            {
                                sp.spriteName = "vip_" + response.list[i].vip;
                            }
                        }
                    }
                    else
                    {
                        item.VipTrans.localScale = UnityEngine.Vector3.zero;
                    }
                }

                i++;
            }

            // Sent once after the loop, so listeners run only when the whole rival list is built.
            App.game.guiMgr.sendEvnet("WantedList_FinishList", string.Empty);
        }

        /// <summary>
        /// role_id is the rival's id as passed to AddRival from the refresh reply.
        /// </summary>
        public static void SendChallenge(long role_id)
        {
            ConnectingFrame.StartConnect(string.Empty);


            Challenge challenge = new Challenge();
            challenge.role_id = role_id;


            byte[] buffer = SysUtil.GetByteFromProtoBuf(challenge);


            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Wanted, 6), buffer);

            App.game.netMgr.SendMsg(_netMsg);
            Debuger.Log("SendChallenge " + role_id);
        }

        public static void ResponseChallenge(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            // One challenge is spent locally, without reading a count from the reply. For example,
            // 2 becomes 1 and the tip is re-added with the pvp_wanted_time_cd delay, while 1
            // becomes 0 and the tip is removed.
            WantedListFrame.Instance.challenge--;
            if (WantedListFrame.Instance.challenge == 0)
            {
                BattleActivityLogic.Instance.RemoveTip("wanted");
            }
            else
            {
                BattleActivityLogic.Instance.AddTip("wanted", int.Parse(SysDef.GetConfig("pvp_wanted_time_cd")), true);
            }

            ChallengeResposne response = SysUtil.DeserializeProtobuf<ChallengeResposne>(msg.Value);

            // The current NPC scene's map id is saved in SceneLastNpcMapId before the battle scene
            // replaces it.
            Seed.NpcSceneState npcSceneState = App.game.sceneMgr.State as Seed.NpcSceneState;
            App.game.sceneMgr.SceneLastNpcMapId = npcSceneState.MapId;

            // The scene resource comes from the s_scene_list row for response.scene_id, and the
            // same id is set as MapID. The list frame is unregistered before the scene is entered.
            SceneState sceneState = new Seed.WantedSceneState(s_scene_list.GetDataById(response.scene_id).scene, App.game.sceneMgr);
            ((Seed.WantedSceneState)sceneState).MapID = response.scene_id;
            WantedListFrame.UnRegister();
            App.game.sceneMgr.enterScene(sceneState);

            Debuger.Log("ResponseChallenge " + response.scene_id);
        }

        public static void SendPurchaseChallenge()
        {
            ConnectingFrame.StartConnect(string.Empty);


            PurchaseChallenge purchaseChallenge = new PurchaseChallenge();


            byte[] buffer = SysUtil.GetByteFromProtoBuf(purchaseChallenge);


            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Wanted, 4), buffer);

            App.game.netMgr.SendMsg(_netMsg);
            Debuger.Log("SendPurchaseChallenge");
        }

        public static void ResponsePurchaseChallenge(NetMsg msg)
        {
            ConnectingFrame.EndConnect();


            PurchaseCallengeResponse response = SysUtil.DeserializeProtobuf<PurchaseCallengeResponse>(msg.Value);

            // The purchase dialog is closed first and then unregistered.
            App.game.guiMgr.CloseFrame("PurchaseDialog");
            App.game.guiMgr.UnRegisterFrame("PurchaseDialog", false);

            // The label is hard-set to 1 rather than taken from the response, and so is the
            // frame's count.
            WantedList.Instance.Challenge.text = App.game.multiLangMgr.GetText("fight_times") + ":1";
            WantedListFrame.Instance.challenge = 1;
            WantedList.Instance.Trans_Purchase.localScale = UnityEngine.Vector3.zero;

            Debuger.Log("ResponsePurchaseChallenge");
        }

        public static void SendLeave()
        {
            ConnectingFrame.StartConnect(string.Empty);


            Leave leave = new Leave();


            byte[] buffer = SysUtil.GetByteFromProtoBuf(leave);


            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Wanted, 9), buffer);

            App.game.netMgr.SendMsg(_netMsg);
            Debuger.Log("SendLeave");
        }

        /// <summary>
        /// Leaving returns to the village with the single PVP wanted type.
        /// </summary>
        public static void ResponseLeave(NetMsg msg)
        {
            ConnectingFrame.EndConnect();


            LeaveResponse response = SysUtil.DeserializeProtobuf<LeaveResponse>(msg.Value);

            CommonTools.ReturnToVillage(wanted_type.WANTED_TYPE_PVP_SINGLE);

            Debuger.Log("ResponseLevel");
        }

        /// <summary>
        /// No Send method in this class pairs with this handler, and it does not touch
        /// ConnectingFrame.
        /// </summary>
        public static void ResponseFinish(NetMsg msg)
        {
            FinishResponse response = SysUtil.DeserializeProtobuf<FinishResponse>(msg.Value);

            Debuger.Log("ResponseFinish " + response.win);

            // Either outcome sends the same platform event under category arena and action Play,
            // with event clear or failed and the player's combat power as value1.
            if (response.win)
            {
                string category = "arena";
                string actionid = "Play";
                string eventid = "clear";
                string extra_data = "";
                Dictionary<string, long> values = new Dictionary<string, long>();
                values.Add("value1", App.game.localUserData.CombatPower);
                PlatformHelper.SendTapjoyEvent(category, actionid, eventid, extra_data, values);
            }
            else
            {
                string category = "arena";
                string actionid = "Play";
                string eventid = "failed";
                string extra_data = "";
                Dictionary<string, long> values = new Dictionary<string, long>();
                values.Add("value1", App.game.localUserData.CombatPower);
                PlatformHelper.SendTapjoyEvent(category, actionid, eventid, extra_data, values);
            }


            UnityEngine.AudioSource bgMusic;

            // Every player object that has an AI manager is set to idle before the report appears.
            foreach (PlayerObject p in ObjectContainer.playerObjects.Values)
            {
                if (p.aiMgr != null)
                {
                    p.aiMgr.setAI(AIMgr.AI_IDLE);
                }
            }

            // The report frame is registered before its setters run. It shows the win flag, the
            // old and new ranking, the gold and denounce rewards, and the opponent's head by
            // career and name.
            WantedReportFrame.Register(true);
            WantedReportFrame.Instance.SetRank(response.win, response.old_ranking, response.new_ranking);
            WantedReportFrame.Instance.SetRewardCoin(response.reward_gold);
            WantedReportFrame.Instance.SetRewardDenouce(response.reward_denounce);
            WantedReportFrame.Instance.SetOtherHead(response.target_career);
            WantedReportFrame.Instance.SetOtherName(response.target_name);


            if (response.win)
            {
                App.game.guiMgr.PlayMenuSound("FightWin");
            }
            else
            {
                App.game.guiMgr.PlayMenuSound("FightFail");
            }

            // Background music on the object named main is stopped after the win or fail sound
            // starts.
            bgMusic = UnityEngine.GameObject.Find("main").GetComponent<UnityEngine.AudioSource>();
            if (bgMusic != null)
            {
                bgMusic.Stop();
            }
        }

        /// <summary>
        /// This only stores values in local user data; ResponseWantedListInfo reads them to decide
        /// on the ranking popup.
        /// </summary>
        public static void ResponseHistoryRankingReward(NetMsg msg)
        {
            HistoryRankingReward response = SysUtil.DeserializeProtobuf<HistoryRankingReward>(msg.Value);

            App.game.localUserData.HistroyRank = response.history_ranking;
            App.game.localUserData.WantedDiamond = response.diamond;
        }

        public static void SendResetCooldown()
        {
            ConnectingFrame.StartConnect(string.Empty);


            ResetCooldown leave = new ResetCooldown();


            byte[] buffer = SysUtil.GetByteFromProtoBuf(leave);

            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Wanted, 13), buffer);

            App.game.netMgr.SendMsg(_netMsg);
            Debuger.Log("SendResetCooldown");
        }

        public static void ResponseResetCooldown(NetMsg msg)
        {
            ConnectingFrame.EndConnect();


            ResetCooldownResponse response = SysUtil.DeserializeProtobuf<ResetCooldownResponse>(msg.Value);

            App.game.guiMgr.CloseFrame("PurchaseDialog");
            App.game.guiMgr.UnRegisterFrame("PurchaseDialog", false);

            // A zero cooltime and a hidden purchase transform match the state the list reply sets
            // when escape_cooldown is zero.
            WantedListFrame.Instance.cooltime = 0;
            WantedList.Instance.Trans_Purchase.localScale = UnityEngine.Vector3.zero;


            // The wanted tip is re-added with a delay of zero.
            BattleActivityLogic.Instance.AddTip("wanted", 0, true);

            Debuger.Log("ResponseResetCooldown");
        }
    }
}
