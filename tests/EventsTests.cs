using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    public class EventsTests
    {
        /// <summary>
        /// One flag per part, in the order given; a part counts as shown when its scale is not
        /// zero, the way these screens hide parts.
        /// </summary>
        static bool[] Shown(params Transform[] parts)
        {
            return parts.Select(t => t.localScale != Vector3.zero).ToArray();
        }

        /// <summary>
        /// Gives flags in the order Start, Climb, Reset, Purchase, UpgradeVIP, so { true, true,
        /// true, false, false } means only the first three buttons are up.
        /// </summary>
        static bool[] TowerButtons()
        {
            SamsaraTower t = SamsaraTower.Instance;
            return Shown(t.Button_Start, t.Button_Climb, t.Button_Reset, t.Button_Purchase, t.Button_UpgradeVIP);
        }

        [Fact]
        public void The_tower_shows_its_floors_sweeps_up_to_the_best_floor_and_a_free_reset_takes_it_back_to_the_first()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // The tag starts with a letter, so Attend presses ActivityList_attend with
                // "samsara,0" rather than a server row's join button.
                Attend(run, "samsara,0");
                Assert.True(Answered(run, () => SamsaraTowerFrame.Instance != null));
                Assert.IsType<SamsaraSelectSceneState>(App.game.sceneMgr.State);
                // Opening the tower also closes the activity list it was entered from.
                Assert.Null(ActivityListFrame.Instance);
                SamsaraTower tower = SamsaraTower.Instance;
                // Floor 1 cleared, 2 open, 3 locked; the player stands on the cleared one.
                Assert.Equal(new[] { "Floor 1", "Floor 2", "Floor 3" }, tower.FloorItems.Select(f => f.Name[0].text));
                // Only floor 3 carries a lock, and the head marker shows on floors 2 and 3 but not
                // on the cleared floor 1.
                Assert.Equal(new[] { false, false, true }, Shown(tower.FloorItems.Select(f => f.Lock).ToArray()));
                Assert.Equal(new[] { false, true, true }, Shown(tower.FloorItems.Select(f => f.Head).ToArray()));
                // The player marker is parented to the item of the floor it stands on, here the
                // first.
                Assert.Same(tower.FloorItems[0].transform, tower.Character.parent);
                Assert.Equal("Best: floor 3", tower.BestRecord.text);
                Assert.Equal(new[] { true, true, true, false, false }, TowerButtons());

                // Climbing sweeps every floor above the current one up to the best (3), so two
                // records, for floors 2 and 3, come back.
                Assert.True(Host.Click("UI Root/SamsaraTower/Button_Climb"));
                Assert.True(run.RunUntil(() => tower.Recorditems.Count == 2));
                Assert.Equal(new[] { "Floor 2", "Floor 3" }, tower.Recorditems.Select(r => r.Title.text));
                // The sweep's gold reward appears in the dump of the reward parent as a count and
                // name pair.
                Assert.Contains("count \"800\"\n      name \"Gold\"", Host.Show("UI Root/SamsaraTower/ParentTrans"));
                // After a sweep only Reset stays up, since no floor is left to start or climb.
                Assert.Equal(new[] { false, false, true, false, false }, TowerButtons());

                // The first reset is free; ResetTimes reads "1" once the server's answer has been
                // applied.
                Assert.True(Host.Click("UI Root/SamsaraTower/Button_Reset"));
                Assert.True(run.RunUntil(() => tower.ResetTimes.text == "1"));
                // After the reset, floors 2 and 3 are locked again and the marker moves to the
                // separate FirstFloor transform.
                Assert.Equal(new[] { false, true, true }, Shown(tower.FloorItems.Select(f => f.Lock).ToArray()));
                Assert.Same(tower.FirstFloor, tower.Character.parent);
                Assert.Equal(new[] { true, true, false, false, false }, TowerButtons());
            }
        }

        [Fact]
        public void A_cleared_floor_is_not_fought_again_a_second_reset_is_bought_at_the_VIP_price_and_a_third_needs_a_higher_VIP()
        {
            // Replaces the reply to request (4, 90) with a tower already at its best floor 3 and
            // one reset used, so the free reset is gone.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 4, 90, new pve.GetSamsaraResponse { now_floor = 3, max_floor = 3, challenge_times = 1, hp_percent = 100 })))
            {
                run.EnterMainCity();
                Attend(run, "samsara,0");
                Assert.True(Answered(run, () => SamsaraTowerFrame.Instance != null));
                // With the free reset spent, Reset is hidden and Purchase shows in its place, next
                // to Start and Climb.
                Assert.Equal(new[] { true, true, false, true, false }, TowerButtons());
                // Touching a floor already cleared must not send a fight request; five frames give
                // any such request time to go out before the count is checked.
                SamsaraTower.Instance.FloorItems[1].SendMessage("OnClick");
                Host.Frames(5);
                Assert.Equal(0, SentCount(run, 4, (int)pve.PveMsg.SAMSARA_FIGHT));

                // The second reset is bought, and the dialog shows its price of 20.
                Assert.True(Host.Click("UI Root/SamsaraTower/Button_Purchase"));
                Assert.Equal("20", PurchaseDialog.Instance.Cost.Num.text);
                Assert.Equal("Take the tower back to floor 1?", PurchaseDialog.Instance.Details.text);
                Assert.True(Host.Click("UI Root/PurchaseDialog/PurchaseDialog_Sure"));
                // Waits for both the dialog to close and the reset count to reach "2", so the
                // purchase went through the server.
                Assert.True(run.RunUntil(() => PurchaseDialogFrame.Instance == null && SamsaraTower.Instance.ResetTimes.text == "2"));

                // After climbing again the third reset is not offered to buy; only UpgradeVIP is
                // up.
                Assert.True(Host.Click("UI Root/SamsaraTower/Button_Climb"));
                Assert.True(run.RunUntil(() => SamsaraTower.Instance.Recorditems.Count == 2));
                Assert.Equal(new[] { false, false, false, false, true }, TowerButtons());
            }
        }

        /// <summary>
        /// A coin item of the given amount, the form the reward messages use for gold.
        /// </summary>
        static lib.Item Gold(int num)
        {
            return new lib.Item { type = lib.ItemType.coin, num = num };
        }

        /// <summary>
        /// From the town's activity list into a tower fight; once the fight's scene has loaded, the
        /// server sends one monster (id 501).
        /// </summary>
        static void EnterTowerFight(GameRun run)
        {
            // Same entry as the tower tests; Start then leaves the tower screen for the fight
            // scene.
            Attend(run, "samsara,0");
            Assert.True(Answered(run, () => SamsaraTowerFrame.Instance != null));
            Assert.True(Host.Click("UI Root/SamsaraTower/Button_Start"));
            // Loaded needs the local player placed and the loading cover gone, so the wave is
            // pushed into a scene that is ready for it.
            Assert.True(run.RunUntil(() => App.game.sceneMgr.State is SamsaraSceneState && GameRun.Loaded()));
            pve.SamsaraMonsterRefresh wave = new pve.SamsaraMonsterRefresh();
            wave.list.Add(new pve.SamsaraMonsterRefresh.MonsterInfo { id = 501, monster_id = 10101, position = new lib.Position { x = 0, y = 0, z = 8 }, group = 1, hp_max = 900 });
            // Push waits until the game has handled the message, so the monster can be looked up
            // at once without RunUntil.
            Push(4, (int)pve.PveMsg.SAMSARA_MONSTER_REFRESH, wave);
            Assert.NotNull(ObjectContainer.GetPlayerObject(501));
        }

        [Fact]
        public void In_a_tower_fight_the_joystick_runs_the_player_a_cleared_floor_shows_its_rewards_and_the_HP_carried_and_the_top_floor_only_leaves()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                EnterTowerFight(run);
                // Entering the fight closes the tower screen.
                Assert.Null(SamsaraTowerFrame.Instance);
                PlayerObject imp = ObjectContainer.GetPlayerObject(501);
                Assert.Equal("Tower Imp", imp.actorData.name);
                Assert.Equal(900, imp.actorData.HPMAX);
                // The monster's blood bar starts full at 1.
                Assert.Equal(1f, imp.actorInformation.GetComponent<ActorBloodItem>().BloodValue);
                Assert.Contains("Name \"Tower Imp\"", Host.Show("UI Root/ActorBlood"));

                // The joystick runs the player; let go, it stops.
                Assert.True(Host.Drag("UI Root/joystick/leftJoystick", new Vector2(0, 60)));
                // Ten frames of a drag straight up (0, 60) move the player along z only: x stays 0
                // and z lands between 2 and 3; the stepped stub clock makes this distance repeat
                // each run.
                Host.Frames(10);
                Assert.IsType<GameMoveAction>(Me.CurrentAction);
                Assert.Equal(0f, Me.Position.x, 3);
                Assert.InRange(Me.Position.z, 2f, 3f);
                // A click on the joystick releases the drag; the next five frames then keep the
                // player still under a stop action.
                Assert.True(Host.Click("UI Root/joystick/leftJoystick"));
                Vector3 stopped = Me.Position;
                Host.Frames(5);
                Assert.IsType<GameStopMoveAction>(Me.CurrentAction);
                Assert.Equal(stopped, Me.Position);

                SamsaraSceneState fight = (SamsaraSceneState)App.game.sceneMgr.State;
                // The fight starts on floor 2, the one after the cleared floor 1, and the battle
                // name shows it.
                Assert.Equal(2, fight.floorCurrent);
                Assert.Equal("Floor 2", BattleName.Instance.Name.text);

                pve.SamsaraClearReward reward = new pve.SamsaraClearReward();
                reward.item_list.Add(Gold(300));
                reward.item_list.Add(new lib.Item { type = lib.ItemType.item, item_id = 27003, num = 1 });
                // Item 27003 is listed by its table name, so the two rewards read "Gold 300" and
                // "Ruby 1" in the order they were pushed.
                Push(4, (int)pve.PveMsg.SAMSARA_CLEAR_REWARD, reward);
                Assert.True(run.RunUntil(() => SamsaraTowerRewardFrame.Instance != null));
                SamsaraTowerReward shown = SamsaraTowerReward.Instance;
                Assert.Equal("Floor 2", shown.label.text);
                // No line sets the local player's HP, so none is carried.
                Assert.Equal("You carry 0% of your HP to the next floor.", shown.label2.text);
                Assert.Equal(new[] { "Gold 300", "Ruby 1" }, Enumerable.Range(0, 2).Select(i => shown.GetItemByIndex(i).itemname.text + " " + shown.GetItemByIndex(i).num.text));
                // The next button is shown at full scale because floor 3 is still above.
                Assert.Equal(Vector3.one, shown.nextbutton.localScale);

                // Going on closes the reward screen and moves to floor 3; the battle name reads
                // "Get ready" until the next wave arrives.
                Assert.True(Host.Click("UI Root/SamsaraTowerReward/nextbutton"));
                Assert.True(Answered(run, () => SamsaraTowerRewardFrame.Instance == null));
                Assert.Equal(3, fight.floorCurrent);
                Assert.Equal("Get ready", BattleName.Instance.Name.text);
                pve.SamsaraMonsterRefresh wave = new pve.SamsaraMonsterRefresh();
                wave.list.Add(new pve.SamsaraMonsterRefresh.MonsterInfo { id = 502, monster_id = 9162, position = new lib.Position { z = 8 }, group = 1, hp_max = 1200 });
                Push(4, (int)pve.PveMsg.SAMSARA_MONSTER_REFRESH, wave);
                Assert.True(run.RunUntil(() => ObjectContainer.GetPlayerObject(502) != null));
                // Once the floor 3 wave has spawned, the battle name switches to the floor.
                Assert.Equal("Floor 3", BattleName.Instance.Name.text);

                // The top floor: no next floor, leaving takes the player home.
                reward = new pve.SamsaraClearReward();
                reward.item_list.Add(Gold(800));
                Push(4, (int)pve.PveMsg.SAMSARA_CLEAR_REWARD, reward);
                Assert.True(run.RunUntil(() => SamsaraTowerRewardFrame.Instance != null));
                // On the top floor there is no next floor, so the next button is scaled to zero
                // and only leaving is left.
                Assert.Equal(Vector3.zero, SamsaraTowerReward.Instance.nextbutton.localScale);
                Assert.True(Host.Click("UI Root/SamsaraTowerReward/leavebutton"));
                // Leaving returns to town and destroys the reward screen and the battle name, not
                // just hides them.
                Assert.True(run.RunUntil(InTown));
                Assert.Null(Host.Find("UI Root/SamsaraTowerReward"));
                Assert.Null(Host.Find("UI Root/BattleName"));
            }
        }

        static void OpenWantedList(GameRun run)
        {
            Attend(run, "wanted,0");
            // The list counts as open only once all three rival rows are built.
            Assert.True(Answered(run, () => WantedList.Instance != null && WantedList.Instance.GetWantedListVivalCount() == 3));
        }

        [Fact]
        public void The_bounty_list_shows_the_record_and_rivals_and_a_challenge_won_shows_the_ranks_gained_before_going_home()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                OpenWantedList(run);
                WantedList list = WantedList.Instance;
                Assert.Equal("8", list.Statistics_rank.text);
                Assert.Equal("Won 3 / Lost 1", list.Statistics_win.text);
                Assert.Equal("Challenges:5", list.Challenge.text);
                // The reward countdown reads "59:" minutes because the first minute has begun to
                // run down.
                Assert.StartsWith("Reward 300 in 59:", list.Recover.text);
                // The purchase part is hidden while challenges remain.
                Assert.Equal(Vector3.zero, list.Trans_Purchase.localScale);
                Assert.Contains("details \"You beat Aki and rose to rank 8.\"", Host.Show("UI Root/WantedList"));
                Assert.Contains("details \"Ren challenged you and won.\"", Host.Show("UI Root/WantedList"));
                Assert.Equal(new[] { "Ren Rank:5 lv.30", "Mio Rank:6 lv.27", "Tao Rank:7 lv.29" }, Enumerable.Range(0, 3).Select(i => list.GetItemByIndex(i)).Select(r => r.NickName.text + " " + r.Rank.text + " " + r.Level.text));
                // Only the first and third rivals show the VIP mark.
                Assert.Equal(new[] { true, false, true }, Shown(Enumerable.Range(0, 3).Select(i => list.GetItemByIndex(i).VipTrans).ToArray()));
                // The best rank reached since the last visit brought diamonds.
                Assert.Equal("New best rank! 50 diamonds", WantedRanking.Instance.uplabel.text);

                // The popup, left open, goes with the list.
                Assert.True(Host.Click("UI Root/WantedList/item1"));
                Assert.True(Answered(run, () => App.game.sceneMgr.State is WantedSceneState));
                Assert.Equal(20002, Sent<wanted.Challenge>(run, 23, 6).role_id);
                // Starting the challenge closes both the list and the ranking popup that was left
                // open.
                Assert.Null(WantedListFrame.Instance);
                Assert.Null(Host.Find("UI Root/WantedRanking"));
                Assert.True(run.RunUntil(GameRun.Loaded));
                // The finish push carries the ranks before and after; the report shows 8, 6 and
                // the change 8 − 6 = 2, with gold 1200 and 30 of the other reward.
                Push(23, 14, new wanted.FinishResponse { win = true, old_ranking = 8, new_ranking = 6, reward_gold = 1200, reward_denounce = 30, target_career = 3, target_name = "Mio" });
                Assert.True(run.RunUntil(() => WantedReportFrame.Instance != null));
                WantedReport report = WantedReport.Instance;
                Assert.Equal("Victory", report.label1.text);
                // item1 is the player (Aki) with the numbers, while item2 names the rival beaten,
                // taken from target_name.
                Assert.Equal(new[] { "Aki", "8", "6", "2", "1200", "30" }, new[] { report.item1.NickName.text, report.item1.Rank.text, report.item1.Rank2.text, report.item1.RankChange.text, report.item1.prop1.text, report.item1.prop2.text });
                // A rise in rank turns on the increase marker.
                Assert.True(report.RankTrans_increase.gameObject.activeSelf);
                Assert.Equal("Mio", report.item2.NickName.text);
                Assert.True(Host.Click("UI Root/WantedReport/WantedReport_Leave"));
                Assert.True(run.RunUntil(InTown));
            }
        }

        [Fact]
        public void In_the_escape_cooldown_a_rival_is_refused_until_it_is_paid_off_and_with_no_challenge_left_one_is_bought()
        {
            // Replaces the list reply with a 300-second escape cooldown and two challenges left.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 23, 0, new wanted.WantedListInfoResponse { role_info = new wanted.WantedListInfoResponse.RoleInfo { rank = 8 }, challenge = 2, escape_cooldown = 300 })))
            {
                run.EnterMainCity();
                OpenWantedList(run);
                // 300 s would read 05:00, but a few frames have passed, so the text starts
                // "Cooldown 04:".
                Assert.StartsWith("Cooldown 04:", WantedList.Instance.cooltimetitle.text);
                // During the cooldown a row gives a tip instead of a challenge request, as the
                // zero count below confirms.
                Assert.True(Host.Click("UI Root/WantedList/item0"));
                Assert.True(run.RunUntil(() => Tip("You can challenge again when the cooldown ends.")));
                // The cooldown is paid off for 10, and once bought the cooldown text is emptied.
                Assert.True(Host.Click("UI Root/WantedList/WantedList_Purchase"));
                Assert.Equal("End the cooldown now?", PurchaseDialog.Instance.Details.text);
                Assert.Equal("10", PurchaseDialog.Instance.Cost.Num.text);
                Assert.True(Host.Click("UI Root/PurchaseDialog/PurchaseDialog_Sure"));
                Assert.True(run.RunUntil(() => PurchaseDialogFrame.Instance == null && WantedList.Instance.cooltimetitle.text == string.Empty));
                // The purchase part stays hidden after the cooldown is bought off.
                Assert.Equal(Vector3.zero, WantedList.Instance.Trans_Purchase.localScale);
                Assert.Equal(0, SentCount(run, 23, 6));
                // Pressing this path closes the list, so the next OpenWantedList asks the server
                // again with the new reply.
                Assert.True(Host.Click("UI Root/WantedList/WantedList"));
                Assert.Null(WantedListFrame.Instance);

                // From now on the list reply has no challenges left.
                GameRun.Reply(run.Server, 23, 0, new wanted.WantedListInfoResponse { role_info = new wanted.WantedListInfoResponse.RoleInfo { rank = 8 }, challenge = 0 });
                OpenWantedList(run);
                // A count of zero is wrapped in a red colour tag, and the price of one more
                // challenge is 20.
                Assert.Equal("Challenges:[ff0000]0[-]", WantedList.Instance.Challenge.text);
                Assert.Equal("20", WantedList.Instance.Purchase_price.text);
                // A row takes a touch 0.3 s after the last one.
                Host.Frames(7);
                // With no challenge left, touching a rival opens the buy dialog rather than
                // starting a fight.
                Assert.True(Host.Click("UI Root/WantedList/item0"));
                Assert.Equal("Buy one more challenge?", PurchaseDialog.Instance.Details.text);
                Assert.Equal("20", PurchaseDialog.Instance.Cost.Num.text);
                Assert.True(Host.Click("UI Root/PurchaseDialog/PurchaseDialog_Sure"));
                // Buying raises the count to 1 and still sends no challenge request.
                Assert.True(run.RunUntil(() => PurchaseDialogFrame.Instance == null && WantedList.Instance.Challenge.text == "Challenges:1"));
                Assert.Equal(0, SentCount(run, 23, 6));
            }
        }

        static void OpenWorldBoss(GameRun run)
        {
            Assert.True(Host.Click("UI Root/MainCityFunc/Area1/Activity"));
            Assert.True(Answered(run, () => ActivityListFrame.Instance != null));
            // The row's open time lists each window followed by three spaces, so the text ends
            // with them.
            Assert.Equal("12:00-14:00   20:00-21:00   ", Host.Find("UI Root/ActivityList/activity21,7/openTime").GetComponent<UILabel>().text);
            Assert.True(Host.Click("UI Root/ActivityList/activity21,7/join"));
            Assert.True(Answered(run, () => WorldBossFrame.Instance != null));
        }

        [Fact]
        public void The_world_boss_lobby_buys_stamina_the_fight_shows_the_boss_its_damage_ranking_and_the_courage_raised_and_its_fall_the_rewards_before_home()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                OpenWorldBoss(run);
                WorldBoss lobby = WorldBoss.Instance;
                Assert.Equal("The world boss is out", lobby.titleLabel.text);
                // The lobby's countdown is in its 29th minute.
                Assert.StartsWith("29:", lobby.timeLabel.text);
                Assert.Equal("5", lobby.costNum.text);
                Assert.Equal(new[] { "Aki", "96000", "4800" }, new[] { lobby.myName.text, lobby.myScore.text, lobby.myPoint.text });
                Assert.Contains("roleName \"Ren\"\n    damageLabel \"182000\"", Host.Show("UI Root/WorldBoss/todayRankController"));
                Assert.Equal("5", lobby.staminaNum.text);
                // Buying stamina in the stamina dialog closes it and raises the lobby's count from
                // 5 to 10.
                Assert.True(Host.Click("UI Root/WorldBoss/WorldBoss_BuyStamina"));
                Assert.True(Host.Click("UI Root/WorldBossStamina/WorldBossStamina_Buy"));
                Assert.True(Answered(run, () => WorldBossStaminaFrame.Instance == null));
                Assert.Equal("10", lobby.staminaNum.text);

                Assert.True(Host.Click("UI Root/WorldBoss/WorldBoss_Enter"));
                // Entering switches to the boss scene and opens the fight UI, then closes the
                // lobby.
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is BossSceneState && ActivityMainUIFrame.Instance != null));
                Assert.Null(WorldBossFrame.Instance);
                Assert.True(Answered(run, GameRun.Loaded));
                battle.WorldBossRefresh boss = new battle.WorldBossRefresh { id = 901, npc_id = 9161, position = new lib.Position { z = 10 }, group = 2, hp = 90000, hp_max = 90000 };
                // The start push sets the fighter count (3), the player's damage so far (1200) and
                // the escape time, which reads 10:00 or a few seconds less, depending on the
                // frames already run.
                Push(32, 60, new battle.WorldBossStart { member = 3, escape_timeout = 600, owner_damage = 1200 });
                // The boss is pushed after the start message, at full HP 90000.
                Push(32, 61, boss);
                Assert.True(run.RunUntil(() => ObjectContainer.GetPlayerObject(901) != null));
                ActivityMainUI ui = ActivityMainUI.instance;
                Assert.Equal(new[] { "Flame Titan", "LV.60", "X3" }, new[] { ui.BossHp.bossname.text, ui.BossHp.lvl.text, ui.BossHp.count.text });
                Assert.Equal(new[] { "Fighters:3", "1200 damage" }, new[] { ui.activityinfo.peoplecount.text, ui.bossvalue.text });
                Assert.Matches("^(10:00|09:5.)$", ui.activityinfo.time.text);
                // The sync takes the damage dealt off the boss; the ranking marks the player's own row.
                Push(32, 62, new battle.WorldBossSync { boss_hp_now = 45000 });
                battle.WorldBossDamageSync ranking = new battle.WorldBossDamageSync();
                ranking.list.Add(new battle.WorldBossDamageSync.DamageInfo { nickname = "Ren", damage = 30000, percent = 3333 });
                ranking.list.Add(new battle.WorldBossDamageSync.DamageInfo { nickname = "Aki", damage = 15000, percent = 1667 });
                Push(32, 63, ranking);
                // The second ranking row being filled shows the ranking push was applied.
                Assert.True(run.RunUntil(() => ui.GetMainActivityItemByIndex(1).desc2.text != string.Empty));
                Assert.Equal(45000, ObjectContainer.GetPlayerObject(901).actorData.HP);
                // The bar runs down to half within a second.
                Assert.True(run.RunUntil(() => ui.BossHp.count.text == "X2"));
                // Percent arrives in hundredths, so 3333 shows as 33.33% and 1667 as 16.67%; the
                // player's own row (Aki) is wrapped in a yellow colour tag.
                Assert.Equal(new[] { "1 Ren", "30000/33.33%", "[ffff00]2 Aki[-]", "15000/16.67%" }, new[] { 0, 1 }.SelectMany(i => new[] { ui.GetMainActivityItemByIndex(i).desc1.text, ui.GetMainActivityItemByIndex(i).desc2.text }));

                // Confirming the encourage dialog closes it, starts a 30-second cooldown and marks
                // the local player as powered up.
                Assert.True(Host.Click("UI Root/ActivityMainUI/ActivityMainUI_Encourage"));
                Assert.Equal("260/20", UpCourage.Instance.Diamond.text);
                Assert.True(Host.Click("UI Root/UpCourage/UpCourage_Sure"));
                Assert.True(Answered(run, () => ui.cdNum.text == "30"));
                Assert.False(App.game.guiMgr.getFrame("UpCourage").Active);
                Assert.True(App.game.localUserData.isPowerUp);

                // The boss falls: the rewards, then the final ranking, then home.
                Push<object>(32, 65, null);
                battle.WorldBossClearing clearing = new battle.WorldBossClearing { damage = 30000, percent = 3333, ranking = 2 };
                clearing.rewards.Add(new battle.WorldBossClearing.RewardInfo { type = 0, item = Gold(5000) });
                clearing.rewards.Add(new battle.WorldBossClearing.RewardInfo { type = 2, item = new lib.Item { type = lib.ItemType.item, item_id = 27003, num = 1 } });
                Push(32, 66, clearing);
                Assert.True(run.RunUntil(() => BossBattleFrame.Instance != null));
                // The results hide the joystick.
                Assert.False(App.game.guiMgr.getFrame("joystick").Active);
                // The clearing's 3333 appears as 33.33% in the summary, with the ranking shown as
                // "Rank 2".
                Assert.Equal("You dealt 30000 damage (33.33% of the boss).", BossBattle.Instance.desc.text);
                Assert.Equal("Rank 2", BossBattle.Instance.rank.text);
                string rewards = Host.Show("UI Root/BossBattle");
                Assert.Contains("\"Damage reward\"", rewards);
                Assert.Contains("\"Ruby\"", rewards);
                Assert.Contains("\"Ranking reward\"", rewards);

                // The final ranking's self entry is also one of its rows; of the items, the one
                // with id 0 fills the box count (3) and 27003 the key count (1).
                battle.BossEndRanking end = new battle.BossEndRanking { self = new battle.BossRankInfo { role_id = 10001, rank = 2, nick_name = "Aki", hurt = 15000 } };
                end.ranks.Add(new battle.BossRankInfo { role_id = 20001, rank = 1, nick_name = "Ren", hurt = 30000, battle_point = 9100 });
                end.ranks.Add(end.self);
                end.items.Add(new lib.Item { item_id = 0, num = 3 });
                end.items.Add(new lib.Item { item_id = 27003, num = 1 });
                Push(32, 68, end);
                Assert.True(run.RunUntil(() => WorldBossFinishFrame.Instance != null));
                WorldBossFinish finish = WorldBossFinish.Instance;
                Assert.Equal(new[] { "2", "Aki", "15000", "3", "1" }, new[] { finish.myRank.text, finish.myName.text, finish.myDamage.text, finish.boxNum.text, finish.keyNum.text });
                // Leaving from the final ranking returns to town and destroys both result screens.
                Assert.True(Host.Click("UI Root/WorldBossFinish/WorldBossFinish_Leave"));
                Assert.True(run.RunUntil(InTown));
                Assert.Null(Host.Find("UI Root/WorldBossFinish"));
                Assert.Null(Host.Find("UI Root/BossBattle"));
            }
        }

        [Fact]
        public void Without_the_stamina_the_world_boss_costs_enter_opens_the_stamina_purchase_and_after_buying_it_enters()
        {
            // Replaces the boss page reply with one that has zero stamina left.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 32, 19, new battle.BossPageResponse { stamina = 0, time = -1800, interval_time = 3600 })))
            {
                run.EnterMainCity();
                OpenWorldBoss(run);
                // With no stamina, Enter opens the stamina purchase and sends no enter request.
                Assert.True(Host.Click("UI Root/WorldBoss/WorldBoss_Enter"));
                Assert.NotNull(WorldBossStaminaFrame.Instance);
                Assert.Equal(0, SentCount(run, 32, 2));
                Assert.True(Host.Click("UI Root/WorldBossStamina/WorldBossStamina_Buy"));
                Assert.True(Answered(run, () => WorldBossStaminaFrame.Instance == null));
                // After the purchase the same button enters the boss scene.
                Assert.True(Host.Click("UI Root/WorldBoss/WorldBoss_Enter"));
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is BossSceneState));
            }
        }

        [Fact]
        public void Before_the_world_boss_comes_out_and_after_it_is_over_the_lobby_refuses_to_find_a_team()
        {
            // A reply with time 600 makes the lobby wait for the boss to come out.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 32, 19, new battle.BossPageResponse { stamina = 5, time = 600, interval_time = 3600 })))
            {
                run.EnterMainCity();
                OpenWorldBoss(run);
                Assert.Equal("The world boss is resting", WorldBoss.Instance.titleLabel.text);
                // 600 s is 10:00, already counting down, so the text starts "09:5".
                Assert.StartsWith("09:5", WorldBoss.Instance.timeLabel.text);
                // Finding a team before the boss is out gives a tip instead of a request.
                Assert.True(Host.Click("UI Root/WorldBoss/WorldBoss_Match"));
                Assert.True(run.RunUntil(() => Tip("The world boss is not out yet.")));
                Assert.True(Host.Click("UI Root/WorldBoss/WorldBoss_Close"));

                // Time -1 marks today's boss as over; the lobby shows that in its time label.
                GameRun.Reply(run.Server, 32, 19, new battle.BossPageResponse { stamina = 5, time = -1 });
                OpenWorldBoss(run);
                Assert.Equal("Today's world boss is over.", WorldBoss.Instance.timeLabel.text);
                Assert.True(Host.Click("UI Root/WorldBoss/WorldBoss_List"));
                Assert.True(run.RunUntil(() => Tip("Today's world boss is over.")));
                // Neither the team request nor the list request went out; the two counts are
                // summed, so both must be zero.
                Assert.Equal(0, SentCount(run, 32, 35) + SentCount(run, 32, 21));
            }
        }

        static void OpenExceedLimit(GameRun run)
        {
            Attend(run, "boss_one,0");
            Assert.True(Answered(run, () => ExceedLimitFrame.Instance != null));
        }

        [Fact]
        public void The_exceed_limit_challenge_shows_the_ranking_fights_its_boss_and_shows_the_new_record_before_going_home()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                OpenExceedLimit(run);
                // The enter request carries a limit number of 10 and a hurt number of 3.
                challengelimit.EnterLimit asked = Sent<challengelimit.EnterLimit>(run, 37, 3);
                Assert.Equal(new[] { 10, 3 }, new[] { asked.limit_number, asked.hurt_number });
                ExceedLimit screen = ExceedLimit.Instance;
                Assert.Equal("Limit Warden", screen.bossName.text);
                // Two of three attacks are left, and the remaining time starts at "01:59:".
                Assert.Equal("2/3", screen.times.text);
                Assert.StartsWith("01:59:", screen.remainTime.text);
                // The ranking rows and the player's own row show names and damage, read from the
                // dumped tree.
                Assert.Contains("itemName \"Ren\"\n    hurt \"520000\"", Host.Show("UI Root/ExceedLimit/exceedLimitRankItems"));
                Assert.Contains("itemName \"Aki\"\n  hurt \"310000\"", Host.Show("UI Root/ExceedLimit/curRankItem"));

                // Going in closes the challenge screen and the activity list, switches scene and
                // opens the fight UI.
                Assert.True(Host.Click("UI Root/ExceedLimit/ExceedLimit_Go"));
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is ExceedLimitSceneState && ActivityMainUIFrame.Instance != null));
                Assert.Null(ExceedLimitFrame.Instance);
                Assert.Null(ActivityListFrame.Instance);
                Assert.True(Answered(run, GameRun.Loaded));
                challengelimit.MonsterRefresh boss = new challengelimit.MonsterRefresh();
                // The boss comes with hp and hp_max; at 500000 of 600000 the bar still counts X3.
                boss.monsters.Add(new challengelimit.MonsterInfo { id = 801, npc_id = 9163, position = new lib.Position { z = 10 }, rotation = new lib.Rotation { w = 1 }, group = 2, hp = 500000, hp_max = 600000 });
                Push(37, 10, boss);
                Assert.True(run.RunUntil(() => ObjectContainer.GetPlayerObject(801) != null));
                ActivityMainUI ui = ActivityMainUI.instance;
                Assert.Equal(new[] { "Limit Warden", "LV.50", "X3" }, new[] { ui.BossHp.bossname.text, ui.BossHp.lvl.text, ui.BossHp.count.text });

                // In the result, the rank reached (1) and the rank and damage of the last record
                // (2, 310000) fill the three labels, and the record part shows at full scale.
                Push(37, 11, new challengelimit.LimitFinishResponse { rank = 1, total_hurt = 830000, current_hurt = 520000, last_rank = 2, last_hurt = 310000 });
                Assert.True(run.RunUntil(() => ExceedLimitFinishFrame.Instance != null));
                ExceedLimitFinish result = ExceedLimitFinish.Instance;
                Assert.Equal(new[] { "1", "2", "310000" }, new[] { result.lv.text, result.nextLv.text, result.nextHurtTotal.text });
                Assert.Equal(Vector3.one, result.rightInfoTranRecord.localScale);
                // It stays until its numbers have counted up.
                Assert.True(Host.Click("UI Root/ExceedLimitFinish/ExceedLimitFinish"));
                Assert.Equal(0, SentCount(run, 37, 9));
                Assert.True(run.RunUntil(() => result.canFinish));
                Assert.True(Host.Click("UI Root/ExceedLimitFinish/ExceedLimitFinish"));
                Assert.True(run.RunUntil(InTown));
            }
        }

        [Fact]
        public void With_no_attack_left_the_exceed_limit_challenge_is_refused()
        {
            // Replaces the enter reply with all three attacks used.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 37, 3, new challengelimit.EnterLimitResponse { boss = 9163, attack_number = 3, time = 600 })))
            {
                run.EnterMainCity();
                OpenExceedLimit(run);
                // With attack_number 3, 3 − 3 = 0 attacks are left, so the times read "0/3" and
                // the blocked background is on.
                Assert.Equal("0/3", ExceedLimit.Instance.times.text);
                Assert.True(ExceedLimit.Instance.noGoBg.enabled);
                // Go gives a tip instead of a request, and the challenge screen stays open.
                Assert.True(Host.Click("UI Root/ExceedLimit/ExceedLimit_Go"));
                Assert.True(run.RunUntil(() => Tip("No attacks left today.")));
                Assert.Equal(0, SentCount(run, 37, 5));
                Assert.NotNull(ExceedLimitFrame.Instance);
            }
        }
    }
}
