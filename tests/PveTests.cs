/*
 * Drives the team dungeon, pass, crisis room, team room and single-player stage flows through
 * GameRun, clicking widgets under the UI root and checking both the screens and the requests the
 * client sent. Sent<T>(run, a, b) reads back a request, picked by its two numbers, as type T,
 * SentCount counts such requests, and Push delivers a server message to the client. Tests start in
 * town and open a flow from the activity list with Attend, from a town button, or through
 * OpenBossRooms or OpenStage. The click order shown must be kept, since each step needs the window
 * or room the previous answer opened.
 */
using System.Collections.Generic;
using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    public class PveTests
    {
        // Team dungeons

        [Fact]
        public void A_team_dungeon_room_is_made_for_the_chosen_stage_started_won_and_its_first_clear_rewards_follow_the_chosen_one_back_to_town()
        {
            // The hook sets the clear reward reply: current and first list the same three drop ids
            // in different orders, so the drop_id sent later shows which list the chosen card is
            // read from. roles gives the two damage rows.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 4, 127, new pve.MatchRequestRewardResponse
            {
                current = { 915001, 915002, 915003 },
                first = { 915002, 915003, 915001 },
                roles =
                {
                    new pve.MatchRequestRewardResponse.RewardRole { role_id = 10001, nickname = "Aki", career = 1, damage = 52000 },
                    new pve.MatchRequestRewardResponse.RewardRole { role_id = 20001, nickname = "Ashe", career = 2, damage = 47000 },
                },
            })))
            {
                run.EnterMainCity();
                Attend(run, "pve,1");
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartEnter") != null));
                const string enter = "UI Root/CounterpartEnter/springList/";
                Assert.Equal("The Burning Cave", Text(enter + "titleItem(Clone)/titleName"));
                // 1/2 means one of the chapter's two stages is cleared in the default data.
                Assert.Equal("1/2", Text(enter + "titleItem(Clone)/titleProgress"));
                // The stage after the last one cleared is chosen.
                Assert.Equal(9153, CounterpartMgr.Instance.MapID);
                // buttonAdd on the stage row moves MapID from 9153 to 9152. The room request below
                // must carry this new value.
                Assert.True(Host.Click("UI Root/CounterpartEnter/springList/customItem(Clone)/buttonAdd"));
                Assert.Equal(9152, CounterpartMgr.Instance.MapID);

                Assert.True(Host.Click("UI Root/CounterpartEnter/CounterpartEnter_create"));
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartRoom") != null));
                // The room is made for the stage chosen by the click, 9152, not the default 9153.
                Assert.Equal(9152, Sent<pve.CreateRoom>(run, 4, 7).map_id);
                Assert.Null(Host.Find("UI Root/CounterpartEnter"));
                Assert.Equal("3003", Text("UI Root/CounterpartRoom/roomNo"));
                Assert.Equal("Cave Mouth", Text("UI Root/CounterpartRoom/customName"));
                Assert.Equal("Aki", Text("UI Root/CounterpartRoom/members0/roleName"));

                Assert.True(Host.Click("UI Root/CounterpartRoom/CounterpartRoom_start"));
                // Starting sends StartTeamMatch with is_match false, and the wait holds until the
                // scene state becomes PveSceneState.
                Assert.True(Answered(run, () => App.game.sceneMgr.State is PveSceneState));
                Assert.False(Sent<pve.StartTeamMatch>(run, 4, 123).is_match);
                PveSceneState fight = (PveSceneState)App.game.sceneMgr.State;
                Assert.Equal(9151, fight.MapID);
                // The stage chosen, 9152, is held as DuplicateId, while MapID reads 9151.
                Assert.Equal(9152, fight.DuplicateId);
                Assert.False(fight.isSingle);
                Assert.Null(Host.Find("UI Root/CounterpartRoom"));
                // The finish is pushed only after the joystick exists and the scene has loaded, so
                // the result window opens in a loaded fight.
                Assert.True(run.RunUntil(() => Host.Find("UI Root/joystick") != null && GameRun.Loaded()));
                Push(4, 133, new pve.FinishResponse { win = true });
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartThroughReward") != null));
                Assert.True(MsgCounterpart.g_MsgPveIsWin);
                Assert.True(CounterpartMgr.Instance.isFirstThrough);
                const string reward = "UI Root/CounterpartThroughReward/";
                Assert.Equal("Aki", Text(reward + "roles0/roleName"));
                Assert.Equal("Ashe", Text(reward + "roles1/roleName"));
                // Damage 52000 is shown with a thousands separator.
                Assert.Equal("52,000", Text(reward + "roles0/combatNum"));
                Assert.True(Host.Click(reward + "rightReward"));
                // rightReward chooses the third card and getReward claims it.
                Assert.True(Host.Click(reward + "getReward"));
                // The first clear's rewards show after the chosen one; closing them leaves.
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartReward") != null));
                // current's third id is 915003 while first's third is 915001, so this drop_id
                // shows the chosen card follows current.
                Assert.Equal(915003, Sent<pve.GetMatchMapReward>(run, 4, 129).drop_id);
                Assert.Null(Host.Find("UI Root/CounterpartThroughReward"));
                Assert.Equal("Gold Ore Shard", Text("UI Root/CounterpartReward/middleReward/Name"));
                // No request counted by SentCount(run, 4, 2) goes out while the reward window is
                // open; closing it sends exactly one and returns to town.
                Assert.Equal(0, SentCount(run, 4, 2));
                Assert.True(Host.Click("UI Root/CounterpartReward/CounterpartReward_close"));
                Assert.True(run.RunUntil(InTown));
                Assert.Equal(1, SentCount(run, 4, 2));
            }
        }

        [Fact]
        public void Matching_lists_the_stages_rooms_a_room_is_joined_by_its_number_friends_are_invited_and_leaving_closes_it()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pve,1");
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartEnter") != null));
                Assert.True(Host.Click("UI Root/CounterpartEnter/CounterpartEnter_match"));
                Assert.True(Answered(run, () => CounterpartRoomList.Instance != null && CounterpartRoomList.Instance.rooms.Count > 0));
                // With no stage picked, matching uses the default chosen stage 9153, as a team
                // match, so is_single is false.
                pve.StartMatch match = Sent<pve.StartMatch>(run, 4, 88);
                Assert.Equal(9153, match.map_id);
                Assert.False(match.is_single);
                Assert.Equal("00:30", Text("UI Root/CounterpartRoomList/averageTime"));
                Host.Frames(21);
                Assert.Equal("00:01", Text("UI Root/CounterpartRoomList/waitTime"));
                // The single-player stage's room is not a team room.
                const string row = "UI Root/CounterpartRoomList/controller/roomItem(Clone)/";
                Assert.Single(CounterpartRoomList.Instance.rooms);
                Assert.Equal("Cave Mouth", Text(row + "customName"));
                Assert.Equal("Lv.14", Text(row + "roles0/roleLevel"));
                Assert.Equal("Lv.12", Text(row + "roles1/roleLevel"));

                // The second argument to Click is the tag passed with the click, here room number
                // 3001.
                Assert.True(Host.Click("UI Root/CounterpartRoomList/CounterpartRoomList_join", "3001"));
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartRoom") != null));
                Assert.Equal(3001, Sent<pve.JoinMatchRoom>(run, 4, 121).label);
                Assert.Null(Host.Find("UI Root/CounterpartRoomList"));
                // The members show in the room's order with the local player last, and the local
                // player is not the room's master.
                Assert.Equal(new[] { "Ashe", "Bram", "Aki" }, Enumerable.Range(0, 3).Select(i => Text("UI Root/CounterpartRoom/members" + i + "/roleName")));
                Assert.False(CounterpartMgr.Instance.isTargetRoleMaster(App.game.localUserData.UserID));

                Assert.True(Host.Click("UI Root/CounterpartRoom/CounterpartRoom_friend"));
                Assert.True(Answered(run, () => CounterpartMgr.Instance.friendRoles.Count > 0));
                Assert.Equal("Mei", Text("UI Root/CounterpartRoom/friendGrid/0/roleName"));
                // The invite carries the friend's role id as its tag, and the request sends that
                // id.
                Assert.True(Host.Click("UI Root/CounterpartRoom/CounterpartRoom_invite", "10002"));
                Assert.True(run.RunUntil(() => SentCount(run, 4, 110) == 1));
                Assert.Equal(10002, Sent<pve.InviteJoinMatchRoom>(run, 4, 110).role_id);

                Assert.True(Host.Click("UI Root/CounterpartRoom/CounterpartRoom_close"));
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartRoom") == null));
                // Closing the room sends a leave request that carries the local user's id.
                Assert.Equal(App.game.localUserData.UserID, Sent<pve.LeaveMatchRoom>(run, 4, 119).role_id);
            }
        }

        [Fact]
        public void A_cleared_chapters_reward_is_claimed_on_closing_its_window()
        {
            pve.PveMatchPageResponse page = new pve.PveMatchPageResponse();
            // Chapter 1 and both of its stages are marked passed, so the chapter shows 2/2 and its
            // reward can be claimed.
            page.chapters.Add(new pve.PveMatchPageResponse.ChapterInfo { chapter_id = 1, pass = true, maps = { new pve.PveMatchPageResponse.MapInfo { map_id = 9152, pass = true }, new pve.PveMatchPageResponse.MapInfo { map_id = 9153, pass = true } } });
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 4, 112, page)))
            {
                run.EnterMainCity();
                Attend(run, "pve,1");
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartEnter") != null));
                Assert.Equal("2/2", Text("UI Root/CounterpartEnter/springList/titleItem(Clone)/titleProgress"));
                Assert.Equal(CounterpartState.Reward, CounterpartEnter.Instance.GetComponentInChildren<CounterpartTitleItem>().titleState);
                // All cleared: the last stage stays chosen.
                Assert.Equal(9153, CounterpartMgr.Instance.MapID);

                // The tag 1 names chapter 1, whose reward window lists three items.
                Assert.True(Host.Click("UI Root/CounterpartEnter/CounterpartEnter_titleReward", "1"));
                Assert.Equal("Claim the chapter reward", Text("UI Root/CounterpartReward/tips"));
                Assert.Equal("Iron Ore", Text("UI Root/CounterpartReward/leftReward/Name"));
                Assert.Equal("x2", Text("UI Root/CounterpartReward/leftReward/Num"));
                Assert.Equal("Silver Ore", Text("UI Root/CounterpartReward/middleReward/Name"));
                Assert.Equal("Gold Ore Shard", Text("UI Root/CounterpartReward/rightReward/Name"));
                Assert.True(Host.Click("UI Root/CounterpartReward/CounterpartReward_close"));
                // The claim is sent when the window closes, not when it opens. After it the
                // chapter's reward flag is set and its title state moves from Reward to Over.
                Assert.True(Answered(run, () => SentCount(run, 4, 125) == 1));
                Assert.Equal(1, Sent<pve.GetMatchReward>(run, 4, 125).id);
                Assert.True(CounterpartMgr.Instance.getTitleInfoById(1).reward);
                Assert.Equal(CounterpartState.Over, CounterpartEnter.Instance.GetComponentInChildren<CounterpartTitleItem>().titleState);
            }
        }

        [Fact]
        public void Below_its_level_a_chapter_is_locked_to_clicks_and_an_uncleared_chapters_reward_is_only_shown()
        {
            // The user info reply gives level 5, below the chapter's level 10, so the chapter is
            // locked.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 10, 4, new profile.GetUserInfoResponse { level = 5 })))
            {
                run.EnterMainCity();
                Attend(run, "pve,1");
                Assert.True(Answered(run, () => Host.Find("UI Root/CounterpartEnter") != null));
                Assert.True(CounterpartEnter.Instance.isTitleLock(1));
                Assert.Equal("10", Text("UI Root/CounterpartEnter/springList/titleItem(Clone)/titleLevel"));
                Assert.True(Host.Click("UI Root/CounterpartEnter/springList/titleItem(Clone)/button"));
                // Five frames give a request time to go out; none is sent for the locked chapter.
                Host.Frames(5);
                Assert.Equal(0, SentCount(run, 10, 23));

                Assert.True(Host.Click("UI Root/CounterpartEnter/CounterpartEnter_titleReward", "1"));
                // For a chapter not yet cleared, the reward window only shows the items.
                Assert.Equal("Clear the chapter to claim its reward", Text("UI Root/CounterpartReward/tips"));
                Assert.True(Host.Click("UI Root/CounterpartReward/CounterpartReward_close"));
                Host.Frames(5);
                // Closing that window sends no claim, so the reward flag stays false.
                Assert.Equal(0, SentCount(run, 4, 125));
                Assert.False(CounterpartMgr.Instance.getTitleInfoById(1).reward);
            }
        }

        // The pass

        static List<string> ShopRows()
        {
            // Reads each shop row's button Tag, in the order of the controller's item list, which
            // is what the buy and reset checks compare.
            return PassShop.Instance.controller.itemList.Select(t => t.GetComponent<NGUIButtonEvent>().Tag).ToList();
        }

        [Fact]
        public void The_pass_shop_sells_and_resets_its_goods_and_a_won_pass_fight_leaves_for_town()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pass,1");
                // Opening the pass closes the activity list it was opened from.
                Assert.True(Answered(run, () => PassFrame.Instance != null && Host.Find("UI Root/Pass") != null));
                Assert.Null(ActivityListFrame.Instance);
                Assert.Equal("3", Text("UI Root/Pass/gateLabel"));
                Assert.Equal("2", Text("UI Root/Pass/resetLabel"));

                Assert.True(Host.Click("UI Root/Pass/Pass_shop"));
                Assert.True(Answered(run, () => PassShop.Instance != null));
                Assert.Equal(new[] { "1", "2", "3" }, ShopRows());
                Assert.Equal("5", Text("UI Root/PassShop/numberLabel"));
                // Buying shop 2 sends its id and removes its row, leaving 1 and 3.
                Assert.True(Host.Click("UI Root/PassShop/PassShop_buy", "2"));
                Assert.True(Answered(run, () => ShopRows().Count == 2));
                Assert.Equal(2, Sent<crossgate.BuyShop>(run, 33, 12).shop_id);
                Assert.Equal(new[] { "1", "3" }, ShopRows());
                Assert.True(Host.Click("UI Root/PassShop/PassShop_reset"));
                // The reset replaces the rows with a new set of three, the first tagged 4.
                Assert.True(Answered(run, () => ShopRows().Count == 3 && ShopRows()[0] == "4"));
                // Clicking the PassShop widget itself closes the shop window, as the check after
                // two frames shows.
                Assert.True(Host.Click("UI Root/PassShop/PassShop"));
                Host.Frames(2);
                Assert.Null(Host.Find("UI Root/PassShop"));

                Assert.True(Host.Click("UI Root/Pass/Pass_attack"));
                // The wait covers the pass scene state, the battle info window and the full load,
                // so the win push below lands in a loaded fight.
                Assert.True(Answered(run, () => App.game.sceneMgr.State is PassSceneState && Host.Find("UI Root/BattlePlayerInfo") != null && GameRun.Loaded()));
                Assert.Equal(9151, ((PassSceneState)App.game.sceneMgr.State).MapID);
                Assert.Null(Host.Find("UI Root/Pass"));

                crossgate.FinishGateAttackResponse win = new crossgate.FinishGateAttackResponse { win = true };
                // The win lists one item, 27003, which the win window names Ruby.
                win.list.Add(new lib.Item { type = lib.ItemType.item, item_id = 27003, num = 1 });
                Push(33, 16, win);
                Assert.Equal("Ruby", Text("UI Root/PassWin/rewards/reward0/Name"));
                Assert.True(Host.Click("UI Root/PassWin/PassWin_leave"));
                // Leaving returns to town and sends exactly one request counted by SentCount(run,
                // 33, 18).
                Assert.True(run.RunUntil(InTown));
                Assert.Equal(1, SentCount(run, 33, 18));
                Assert.Null(Host.Find("UI Root/PassWin"));
            }
        }

        [Fact]
        public void The_pass_is_reset_and_its_reward_received()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pass,1");
                Assert.True(Answered(run, () => PassFrame.Instance != null));
                Assert.True(Host.Click("UI Root/Pass/Pass_reset"));
                // One reset request goes out, and the gate label drops from 3 to 1.
                Assert.True(Answered(run, () => SentCount(run, 33, 3) == 1));
                Assert.Equal("1", Text("UI Root/Pass/gateLabel"));
                Assert.True(Host.Click("UI Root/Pass/Pass_receive"));
                // Receiving sends one request and fills the reward rows, the first named Potion
                // and the second numbering 500.
                Assert.True(Answered(run, () => SentCount(run, 33, 14) == 1));
                Assert.Equal("Potion", Text("UI Root/Pass/rewards/reward0/Name"));
                Assert.Equal("500", Text("UI Root/Pass/rewards/reward1/Num"));
            }
        }

        // Crisis rooms

        [Fact]
        public void A_crisis_room_found_by_its_number_seats_its_members_and_when_ready_starts_the_crisis_fight()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area1/crysis"));
                Assert.True(Answered(run, () => Host.Find("UI Root/RoomList") != null));
                Assert.Equal("15800", Text("UI Root/RoomList/Coin"));
                // The first room lists its members in order, and its first two names are checked.
                Assert.Equal(new[] { "Ashe", "Cyra" }, RoomListController.Instance.RoomList[0].Take(2).Select(r => r.Name));
                Assert.True(Host.Click("UI Root/RoomList/RoomList_Search"));
                // Searching opens the shared number box, titled for a room number.
                Assert.Equal("Room number", Text("UI Root/CommonInput/title"));
                Assert.True(Host.Type("UI Root/CommonInput/input", "4001"));
                Assert.True(Host.Click("UI Root/CommonInput/CommonInput_OK"));
                Assert.True(Answered(run, () => Host.Find("UI Root/RoomInside") != null));
                Assert.Equal(4001, Sent<pve.CrysisSearch>(run, 4, 69).room_id);
                // The typed 4001 goes as an int room_id in the search and as the string label in
                // the join.
                Assert.Equal("4001", Sent<pve.CrysisJoinRoom>(run, 4, 53).label);
                Assert.Equal("Crisis", Text("UI Root/RoomInside/RoomTitle"));
                List<RoomInsideItem> seats = RoomInside.Instance.SeatList;
                Assert.Equal(4, seats.Count);
                // The four seats are filled from the room's two members, and empty seats carry ID
                // -1.
                Assert.Equal(new long[] { 10001, 20001, -1, -1 }, seats.Select(s => s.ID));
                Assert.True(seats[1].IsMaster);
                Assert.Equal(0, seats[0].Mark);
                // The second member is the master, so the local player's button reads Ready. For a
                // master it reads Start, as the next test shows.
                Assert.Equal("Ready", Text("UI Root/RoomInside/ReadyTitle"));

                // Once all are ready the master's start comes.
                Assert.True(Host.Click("UI Root/RoomInside/RoomInside_Ready"));
                Assert.True(Answered(run, () => App.game.sceneMgr.State is CrysisSceneState && Host.Find("UI Root/BattlePlayerInfo") != null && GameRun.Loaded()));
                // Exactly one ready request is sent, and both room windows close as the fight
                // opens.
                Assert.Equal(1, SentCount(run, 4, 59));
                Assert.Null(Host.Find("UI Root/RoomInside"));
                Assert.Null(Host.Find("UI Root/RoomList"));

                pve.CrysisMonsterRefresh wave = new pve.CrysisMonsterRefresh { now_floor = 2 };
                wave.list.Add(new pve.CrysisMonsterRefresh.MonsterInfo { id = 601, monster_id = 10101, position = new lib.Position { x = 100, y = 0, z = 800 }, group = 1 });
                // The wave push adds monster 601 to the scene's objects and names the floor Floor
                // 2.
                Push(4, 67, wave);
                Assert.NotNull(ObjectContainer.GetPlayerObject(601));
                Assert.Equal("Floor 2", Text("UI Root/BattleName/Name"));

                // A leave push carrying the local user's id sends the player back to town and
                // removes the floor name.
                Push(4, 56, new pve.CrysisLeaveRoomResponse { role_id = App.game.localUserData.UserID });
                Assert.True(run.RunUntil(InTown));
                Assert.Null(Host.Find("UI Root/BattleName"));
            }
        }

        [Fact]
        public void The_crisis_room_list_makes_a_room_with_the_player_as_its_master_and_quick_joins_another()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area1/crysis"));
                Assert.True(Answered(run, () => Host.Find("UI Root/RoomList") != null));
                Assert.True(Host.Click("UI Root/RoomList/RoomList_Create"));
                // The room made has the local player in seat 0 as master, so the button reads
                // Start.
                Assert.True(Answered(run, () => Host.Find("UI Root/RoomInside") != null && RoomInside.Instance.SeatList[0].ID == 10001));
                Assert.Equal("4003", Text("UI Root/RoomInside/RoomID"));
                Assert.True(RoomInside.Instance.SeatList[0].IsMaster);
                Assert.Equal("Start", Text("UI Root/RoomInside/ReadyTitle"));
                Assert.True(Host.Click("UI Root/RoomInside/RoomInside_Back"));
                Assert.True(Answered(run, () => Host.Find("UI Root/RoomInside") == null));

                Assert.True(Host.Click("UI Root/RoomList/RoomList_QuickJoin"));
                Assert.True(Answered(run, () => Host.Find("UI Root/RoomInside") != null));
                // Quick join picks room 4001 and sends its number as the join label.
                Assert.Equal("4001", Sent<pve.CrysisJoinRoom>(run, 4, 53).label);
                Assert.Equal("4001", Text("UI Root/RoomInside/RoomID"));
            }
        }

        [Fact]
        public void A_room_number_must_be_digits_and_one_no_room_has_is_told()
        {
            // The hook answers the search with an empty CrysisSearchResponse, standing for a
            // number no room has.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 4, 69, new pve.CrysisSearchResponse())))
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area1/crysis"));
                Assert.True(Answered(run, () => Host.Find("UI Root/RoomList") != null));
                Assert.True(Host.Click("UI Root/RoomList/RoomList_Search"));
                Assert.True(Host.Type("UI Root/CommonInput/input", "40a1"));
                // 40a1 contains a letter, so a tip shows and no search request is sent.
                Assert.True(Host.Click("UI Root/CommonInput/CommonInput_OK"));
                Assert.Contains("A room number is digits only.", Host.Show("UI Root/ObtainTips"));
                Assert.Equal(0, SentCount(run, 4, 69));
                Host.Frames(1);
                Assert.True(Host.Click("UI Root/RoomList/RoomList_Search"));
                Assert.True(Host.Type("UI Root/CommonInput/input", "4009"));
                Assert.True(Host.Click("UI Root/CommonInput/CommonInput_OK"));
                Assert.True(Answered(run, () => SentCount(run, 4, 69) == 1));
                // The empty answer opens a dialog, and no join request follows.
                Assert.Contains("No room has that number.", Host.Show("UI Root/CommonDialog"));
                Assert.Equal(0, SentCount(run, 4, 53));
            }
        }

        // Team rooms

        /// <summary>The world boss lobby's room button, from the activity list's world boss row.</summary>
        static void OpenBossRooms(GameRun run)
        {
            Attend(run, "21,7");
            Assert.True(Answered(run, () => WorldBossFrame.Instance != null));
            // The list button opens the team room list that the tests then wait on.
            Assert.True(Host.Click("UI Root/WorldBoss/WorldBoss_List"));
        }

        [Fact]
        public void The_team_room_list_shows_the_open_rooms_and_joining_or_making_one_opens_its_team()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                OpenBossRooms(run);
                Assert.True(Answered(run, () => TeamRoomList.Instance.rooms.Count == 1));
                // The room list request carries WORLD_BOSS as its type.
                Assert.Equal(gift.ActivityType.WORLD_BOSS, Sent<battle.RoomList>(run, 32, 21).type);
                const string row = "UI Root/TeamRoomList/controller/roomItem(Clone)/";
                Assert.Equal("Ashe", Text(row + "roleName"));
                Assert.Equal("Lv.14", Text(row + "roleLevel"));
                Assert.Equal("Aki", Text("UI Root/TeamRoomList/roleName"));
                Assert.Equal("1/1", Text("UI Root/TeamRoomList/roomNum"));
                // Each room's add button carries its room number as its Tag.
                Assert.Equal("5001", TeamRoomList.Instance.rooms[0].buttonAdd.GetComponent<NGUIButtonEvent>().Tag);

                // No room chosen: nothing is asked.
                Assert.True(Host.Click("UI Root/TeamRoomList/TeamRoomList_enterRoom", ""));
                Assert.Contains("Enter a room number.", Host.Show("UI Root/ObtainTips"));
                Assert.Equal(0, SentCount(run, 32, 25));
                // With room number 5001 the join is sent and the team window replaces the list.
                Assert.True(Host.Click("UI Root/TeamRoomList/TeamRoomList_enterRoom", "5001"));
                Assert.True(Answered(run, () => BossTeamFrame.Instance != null));
                Assert.Equal(5001, Sent<battle.JoinRoom>(run, 32, 25).room_id);
                Assert.Null(Host.Find("UI Root/TeamRoomList"));
                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_close"));
                Assert.True(Answered(run, () => BossTeamFrame.Instance == null));

                OpenBossRooms(run);
                Assert.True(Answered(run, () => TeamRoomList.Instance.rooms.Count == 1));
                // Clicking hideRoom before createRoom makes the room request's intimate flag true.
                Assert.True(Host.Click("UI Root/TeamRoomList/TeamRoomList_hideRoom"));
                Assert.True(Host.Click("UI Root/TeamRoomList/TeamRoomList_createRoom"));
                Assert.True(Answered(run, () => BossTeamFrame.Instance != null));
                Assert.True(Sent<battle.CreateRoom>(run, 32, 23).intimate);
                Assert.Null(Host.Find("UI Root/TeamRoomList"));
            }
        }

        // Single-player stages

        /// <summary>The stage's entry screen, from its node on the town's stage map.</summary>
        static void OpenStage(int mapId)
        {
            Assert.True(Host.Click("UI Root/MainCityFunc/Area1/singlePve"));
            // Each node on the stage map is named by its map id, so OpenStage takes the id to
            // build the path.
            Assert.True(Host.Click("UI Root/SinglePveMap/mapTra/" + mapId));
            Assert.NotNull(Host.Find("UI Root/SinglePVEEnter"));
        }

        /// <summary>
        /// Builds a room member at level 12, career 3 and combat power 1400; only the id, name and
        /// master flag vary.
        /// </summary>
        static pve.RoleInfo Role(long id, string name, bool master)
        {
            return new pve.RoleInfo { role_id = id, nickname = name, level = 12, career = 3, master = master, combat_power = 1400 };
        }

        [Fact]
        public void A_stage_matches_lists_its_rooms_joins_one_invites_a_friend_and_the_masters_start_opens_its_fight()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                OpenStage(9154);
                Assert.Equal("Trial of Strength", Text("UI Root/SinglePVEEnter/customName"));
                Assert.Equal("5/80", Text("UI Root/SinglePVEEnter/staminaNum"));
                // It opens not matching: no cancel button, no wait time.
                Assert.Null(Host.Find("UI Root/SinglePVEEnter/buttonCancleMatch"));
                Assert.Null(Host.Find("UI Root/SinglePVEEnter/matchObj"));
                Assert.True(Host.Click("UI Root/SinglePVEEnter/SinglePVEEnter_match"));
                Assert.True(Answered(run, () => Host.Find("UI Root/SinglePVEEnter/matchObj") != null));
                pve.StartMatch match = Sent<pve.StartMatch>(run, 4, 88);
                Assert.Equal(9154, match.map_id);
                // A stage match is sent as single, is_single true, for map 9154.
                Assert.True(match.is_single);
                Host.Frames(21);
                Assert.Equal("00:01", Text("UI Root/SinglePVEEnter/matchTime"));

                // Listing the rooms stops the match first.
                GameRun.Reply(run.Server, 4, 88, new pve.StartMatchResponse { match = false });
                Assert.True(Host.Click("UI Root/SinglePVEEnter/SinglePVEEnter_roomList"));
                Assert.Contains("Matching cancelled.", Host.Show("UI Root/ObtainTips"));
                Assert.True(Answered(run, () => SinglePVERoomList.Instance != null));
                // Two StartMatch requests: the one that began matching and the one that stopped
                // it.
                Assert.Equal(2, SentCount(run, 4, 88));
                Assert.True(Sent<pve.MatchRoomList>(run, 4, 114).is_single);
                Assert.Null(Host.Find("UI Root/SinglePVEEnter"));
                Assert.Equal("Trial of Strength", Text("UI Root/SinglePVERoomList/title"));
                Assert.Equal("Cyra", Text("UI Root/SinglePVERoomList/controller/roomItem(Clone)/roleName"));
                Assert.Equal("1/4", Text("UI Root/SinglePVERoomList/controller/roomItem(Clone)/memberProgress"));

                Assert.True(Host.Click("UI Root/SinglePVERoomList/SinglePVERoomList_enterRoom", "3002"));
                Assert.True(Answered(run, () => SinglePVERoom.Instance != null));
                Assert.Equal(3002, Sent<pve.JoinMatchRoom>(run, 4, 121).label);
                Assert.Null(Host.Find("UI Root/SinglePVERoomList"));
                Assert.Equal("3002", Text("UI Root/SinglePVERoom/roomNo"));
                Assert.Equal("Cyra", Text("UI Root/SinglePVERoom/roles0/roleName"));
                Assert.Equal("Aki", Text("UI Root/SinglePVERoom/roles1/roleName"));
                // The room's owner is listed first and the local player second. memberObj shows
                // because the local player is not the master here.
                Assert.NotNull(Host.Find("UI Root/SinglePVERoom/memberObj"));

                Assert.True(Host.Click("UI Root/SinglePVERoom/SinglePVERoom_openInvite"));
                // The invite window is ready once its friend grid has three rows.
                Assert.True(Answered(run, () => TeamMemberInvite.Instance != null && TeamMemberInvite.Instance.friendGrid.transform.childCount == 3));
                Assert.True(Host.Click("UI Root/TeamMemberInvite/TeamMemberInvite_inviteRole", "10002"));
                Assert.True(run.RunUntil(() => SentCount(run, 4, 110) == 1));
                Assert.Equal(10002, Sent<pve.InviteJoinMatchRoom>(run, 4, 110).role_id);
                Assert.True(Host.Click("UI Root/TeamMemberInvite/TeamMemberInvite_close"));

                // The start push for 9154 opens the fight with no click, since the master starts
                // it. It also closes the room and the stage map.
                Push(4, 131, new pve.StartResponse { map_id = 9154 });
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is PveSceneState && Host.Find("UI Root/joystick") != null));
                Assert.True(((PveSceneState)App.game.sceneMgr.State).isSingle);
                Assert.Null(Host.Find("UI Root/SinglePVERoom"));
                Assert.Null(Host.Find("UI Root/SinglePveMap"));
                Assert.True(run.RunUntil(GameRun.Loaded));
                Push(4, 133, new pve.FinishResponse { win = false });
                // A lost finish shows the lose panel, and leaving returns to town.
                Assert.NotNull(Host.Find("UI Root/BattleAccounts/loseObj"));
                Assert.True(Host.Click("UI Root/BattleAccounts/BattleAccounts_leave"));
                Assert.True(run.RunUntil(InTown));
            }
        }

        [Fact]
        public void A_room_made_alone_cannot_start_a_room_number_must_be_given_and_closing_leaves_the_room()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                OpenStage(9154);
                Assert.True(Host.Click("UI Root/SinglePVEEnter/SinglePVEEnter_enterRoom"));
                // An empty tag is refused with a tip before any request.
                Assert.True(Host.Click("UI Root/TeamNumberInput/TeamNumberInput_enter", ""));
                Assert.Contains("Enter a room number.", Host.Show("UI Root/ObtainTips"));
                Assert.True(Host.Click("UI Root/TeamNumberInput/TeamNumberInput_close"));

                Assert.True(Host.Click("UI Root/SinglePVEEnter/SinglePVEEnter_roomList"));
                Assert.True(Answered(run, () => SinglePVERoomList.Instance != null));
                Assert.True(Host.Click("UI Root/SinglePVERoomList/SinglePVERoomList_createRoom"));
                Assert.True(Answered(run, () => SinglePVERoom.Instance != null));
                pve.CreateRoom made = Sent<pve.CreateRoom>(run, 4, 7);
                Assert.Equal(9154, made.map_id);
                // A room made from the stage's list is for 9154 and is single, and the local
                // player is its master.
                Assert.True(made.is_single);
                Assert.Equal("Aki", Text("UI Root/SinglePVERoom/roles0/roleName"));
                Assert.NotNull(Host.Find("UI Root/SinglePVERoom/masterObj"));

                Assert.True(Host.Click("UI Root/SinglePVERoom/SinglePVERoom_start"));
                Assert.Contains("At least two players are needed to start.", Host.Show("UI Root/ObtainTips"));
                Host.Frames(5);
                // Alone in the room, the start shows a tip and sends no start request.
                Assert.Equal(0, SentCount(run, 4, 123));

                Assert.True(Host.Click("UI Root/SinglePVERoom/SinglePVERoom_close"));
                Assert.True(Answered(run, () => SinglePVERoom.Instance == null));
                // Closing sends a leave request with the local user's id, 10001.
                Assert.Equal(10001, Sent<pve.LeaveMatchRoom>(run, 4, 119).role_id);
            }
        }

        [Fact]
        public void A_room_another_player_opens_stands_as_a_door_in_town_counting_its_members_until_it_closes()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                pve.MatchRoomInfoResponse room = new pve.MatchRoomInfoResponse { label = 3005, map_id = 9152, position = new lib.Position { x = 250, y = 0, z = 600 } };
                room.roles.Add(Role(20001, "Ashe", true));
                Push(4, 136, room);
                Assert.Single(CounterpartDoorFrame.doorObjects);
                // Position 250, 0, 600 becomes a door at 2.5, 0, 6, each coordinate divided by
                // 100.
                Assert.Equal(new Vector3(2.5f, 0f, 6f), CounterpartDoorFrame.doorObjects[0].transform.position);
                CounterpartDoorInfo label = CounterpartDoorFrame.doorUIs[0].GetComponent<CounterpartDoorInfo>();
                Assert.Equal("Ashe", label.playerName.text);
                Assert.Equal("1", label.roomMember.text);
                Assert.Equal("10 level", label.customLevel.text);

                room.roles.Add(Role(20002, "Bram", false));
                // Pushing the same label again with a second role updates the member count on the
                // existing door instead of adding one.
                Push(4, 136, room);
                Assert.Single(CounterpartDoorFrame.doorObjects);
                Assert.Equal("2", label.roomMember.text);

                room.roles.Clear();
                Push(4, 136, room);
                // An empty role list removes both the door object and its record.
                Assert.Empty(CounterpartDoorFrame.doorObjects);
                Assert.Empty(CounterpartDoorFrame.doors);
            }
        }

        /// <summary>
        /// Builds a team room member at level 14, career 2. ready sets status to PEVMATCH_READY and
        /// otherwise leaves status at 0.
        /// </summary>
        static battle.RoleInfo Member(long id, string name, bool master, bool ready)
        {
            return new battle.RoleInfo { role_id = id, nick_name = name, level = 14, career = 2, master = master, status = ready ? battle.PveMatchStatus.PEVMATCH_READY : 0 };
        }

        [Fact]
        public void In_a_team_room_members_get_ready_the_master_matches_starts_once_all_are_ready_invites_kicks_and_hands_over()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                OpenBossRooms(run);
                Assert.True(Answered(run, () => TeamRoomList.Instance.rooms.Count == 1));
                Assert.True(Host.Click("UI Root/TeamRoomList/TeamRoomList_createRoom"));
                // The server sends the room as it stands, and again as members come.
                Assert.True(Answered(run, () => BossTeamFrame.Instance != null && Text("UI Root/BossTeam/roomNo") == "5002"));
                // The progress label reads 60/100 in the default room data.
                Assert.Equal("60/100", Text("UI Root/BossTeam/progressLabel"));
                // The pushed room has the master ready and the second member not ready.
                Push(32, 22, new battle.BattleRoomReponse { room_id = 5002, roles = { Member(10001, "Aki", true, true), Member(20002, "Bram", false, false) } });
                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_ready"));
                Assert.True(Answered(run, () => SentCount(run, 32, 33) == 1));
                // The ready click sends a prepare request for room 5002.
                Assert.Equal(5002, Sent<battle.BattleRoomPrepare>(run, 32, 33).room_id);
                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_match"));
                Assert.True(Answered(run, () => SentCount(run, 32, 35) == 1));
                // Matching is sent, but memberAllReady stays false while one member is not ready.
                Assert.False(BossTeamFrame.Instance.memberAllReady);
                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_start"));
                // The start is refused with a tip and no start request goes out.
                Assert.Contains("Not every member is ready.", Host.Show("UI Root/ObtainTips"));
                Assert.Equal(0, SentCount(run, 32, 39));
                // A second push with both members ready lets the next start go through.
                Push(32, 22, new battle.BattleRoomReponse { room_id = 5002, roles = { Member(10001, "Aki", true, true), Member(20002, "Bram", false, true) } });
                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_start"));
                Assert.True(Answered(run, () => SentCount(run, 32, 39) == 1));
                Assert.Equal(5002, Sent<battle.BattleRoomStart>(run, 32, 39).room_id);

                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_openInvite"));
                Assert.True(Answered(run, () => TeamMemberInvite.Instance != null && TeamMemberInvite.Instance.friendGrid.transform.childCount == 3));
                Assert.True(Host.Click("UI Root/TeamMemberInvite/TeamMemberInvite_inviteRole", "10002"));
                Assert.True(Answered(run, () => SentCount(run, 32, 27) == 1));
                Assert.Equal(10002, Sent<battle.InviteRole>(run, 32, 27).role_id);
                Assert.True(Host.Click("UI Root/TeamMemberInvite/TeamMemberInvite_close"));

                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_kickRole", "20002"));
                Assert.True(Answered(run, () => SentCount(run, 32, 29) == 1));
                // Kicking sends the member's id, and the team window stays open.
                Assert.Equal(20002, Sent<battle.KickRole>(run, 32, 29).role_id);
                Assert.NotNull(BossTeamFrame.Instance);
                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_moveMaster", "20002"));
                Assert.True(Answered(run, () => SentCount(run, 32, 41) == 1));
                // Handing over sends the new master's id as target_id.
                Assert.Equal(20002, Sent<battle.MoveRoomMaster>(run, 32, 41).target_id);

                Assert.True(Host.Click("UI Root/BossTeam/BossTeam_close"));
                Assert.True(Answered(run, () => BossTeamFrame.Instance == null));
                // Closing the team window sends ExistRoom with the WORLD_BOSS type.
                Assert.Equal(gift.ActivityType.WORLD_BOSS, Sent<battle.ExistRoom>(run, 32, 31).type);
            }
        }
    }
}
