/*
 * Drives the client through its ranking boards, the single arena, the tournament and the chaos
 * battle, entirely through UI clicks and scripted server traffic. Each test opens a GameRun,
 * enters the main city, opens a feature, then checks the UI text and the requests sent, identified
 * by module and command numbers such as 19, 0 or 8, 81. A test can swap a default server answer by
 * passing a callback to the GameRun constructor, or by calling Reply again before the click that
 * triggers the request. Pushed messages stand in for server-initiated events such as fight
 * results. The order is strict: a request must be answered before the panel it fills is read.
 */
using System.Collections.Generic;
using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// Each fact relies on GameRun's default server answers unless it installs its own, so the
    /// names Dusk, Brand, Coral and Aki and the ids 9001, 9002 and 10001 come from that shared
    /// setup.
    /// </summary>
    public class PvpTests
    {
        // Rankings

        [Fact]
        public void The_rank_button_shows_the_level_board_then_the_players_standing_and_a_board_seen_again_without_asking()
        {
            // Disposing the run at the end of the using block keeps one test's client and server
            // state out of the next test.
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "rank");
                // Waiting for a cloned CopyItem row shows the board's answer has arrived and been
                // laid out; the rows read below would be empty before that.
                Assert.True(Answered(run, () => Host.Find("UI Root/Ranking/Trans/CopyItem(Clone)") != null));
                // Opening the panel requests the level board first, so the type sent on 19, 0 is
                // LEVEL before any tab is touched.
                Assert.Equal(ranking.RankingType.LEVEL, Sent<ranking.FindRankingByType>(run, 19, 0).type);
                Assert.Equal("Level", Text("UI Root/Ranking/title/valueLab1"));
                RankingItem[] rows = Ranking.instance.Trans.GetComponentsInChildren<RankingItem>();
                Assert.Equal(new[] { "Dusk", "Brand", "Coral" }, rows.Select(r => r.nickNameLab.text));
                Assert.Equal(new[] { "Monkey", "Bull", "Tiger" }, rows.Select(r => r.valueLab2.text));

                // Tag0 fills the key 0 entry of rankTypeDic, so the wait below ends only once that
                // board is stored.
                Assert.True(Host.Click("UI Root/Ranking/Ranking_Tag0"));
                Assert.True(Answered(run, () => RankMgr.Instance.rankTypeDic.ContainsKey(0)));
                rows = Ranking.instance.Trans.GetComponentsInChildren<RankingItem>();
                // This board uses the six-row layout whose rows carry the M-suffixed labels read
                // below, not the name and value labels of the level board.
                Assert.Equal(6, rows.Length);
                Assert.Equal("Power", rows[1].typeNameLabM.text);
                Assert.Equal("8800", rows[1].valueLabM.text);
                Assert.Equal("30", rows[1].levelM.valuelab.text);
                // Not on the pet board: rank 0 shows as out.
                Assert.Equal(Vector3.one, rows[2].levelM.outLab.transform.localScale);

                Assert.True(Host.Click("UI Root/Ranking/Ranking_Tag1"));
                Host.Frames(5);
                // Still only one request on 19, 0 after going back to Tag1, so the level board is
                // redrawn from what rankTypeDic holds rather than asked for again.
                Assert.Equal(1, SentCount(run, 19, 0));
                Assert.Equal("Dusk", Ranking.instance.Trans.GetComponentsInChildren<RankingItem>()[0].nickNameLab.text);

                Assert.True(Host.Click("UI Root/Ranking/Ranking_Close"));
                Host.Frames(2);
                Assert.Null(Host.Find("UI Root/Ranking"));
                // Closing the panel empties rankTypeDic, so the next opening asks the server again
                // instead of showing old boards.
                Assert.Empty(RankMgr.Instance.rankTypeDic);
            }
        }

        [Fact]
        public void A_league_board_names_each_players_league_and_marks_the_players_own_row()
        {
            // The reply makes this a SINGLEMATCH board: value1 is shown as points and value2 picks
            // the league name, so 3 gives Gold league and 2 gives Silver league.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 19, 0, new ranking.FindRankingByTypeResponse
            {
                type = ranking.RankingType.SINGLEMATCH,
                list =
                {
                    new ranking.RankingInfo { id = 9001, rank = 1, name = "Dusk", value1 = 420, value2 = 3 },
                    new ranking.RankingInfo { id = 10001, rank = 2, name = "Aki", value1 = 150, value2 = 2 },
                }
            })))
            {
                run.EnterMainCity();
                Menu(run, "rank");
                Assert.True(Answered(run, () => Host.Find("UI Root/Ranking/Trans/CopyItem(Clone)") != null));
                Assert.Equal("Points", Text("UI Root/Ranking/title/valueLab1"));
                Assert.Equal("League", Text("UI Root/Ranking/title/valueLab2"));
                RankingItem[] rows = Ranking.instance.Trans.GetComponentsInChildren<RankingItem>();
                // League names come from value2 of each entry rather than its raw number.
                Assert.Equal(new[] { "Gold league", "Silver league" }, rows.Select(r => r.valueLab2.text));
                // Row 1 carries id 10001, the player's own, and gets the green background; row 0
                // belongs to someone else and stays red.
                Assert.Equal(rows[1].bgGreenColor, rows[1].bg.color);
                Assert.Equal(rows[0].bgRedColor, rows[0].bg.color);
            }
        }

        [Fact]
        public void The_rank_scene_stands_the_best_players_as_models_and_a_board_button_shows_that_boards_with_its_titles()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area3/rankModel"));
                // Waiting for player object 9002 shows the models for the board have been spawned,
                // not merely that the request went out.
                Assert.True(Answered(run, () => ObjectContainer.GetPlayerObject(9002) != null));
                // Command 4 on module 19 asks for the models of one board; entering the scene
                // always starts with rank_level.
                Assert.Equal(ranking.RankingType.rank_level, Sent<ranking.RankingModel>(run, 19, 4).type);
                Assert.NotNull(Host.Find("UI Root/RankingUI"));
                // The filter keeps only the two expected names, so this checks that Dusk and Brand
                // head labels exist, in that order, whatever other labels ActorBlood holds.
                Assert.Equal(new[] { "Dusk", "Brand" }, ActorBlood.Instance.GetComponentsInChildren<UILabel>().Select(l => l.text).Where(t => t == "Dusk" || t == "Brand"));

                Assert.True(Host.Click("UI Root/RankingUI/RankingUI_rank_monster"));
                // Two sends on 19, 4 plus 9002 present again shows the new board's models replaced
                // the old ones.
                Assert.True(Answered(run, () => SentCount(run, 19, 4) == 2 && ObjectContainer.GetPlayerObject(9002) != null));
                Assert.Equal(ranking.RankingType.rank_monster, Sent<ranking.RankingModel>(run, 19, 4).type);
                // The pet board's first gets its title.
                Assert.Single(ActorBlood.Instance.GetComponentsInChildren<Transform>().Where(t => t.name.StartsWith("title_pet_first")));
                // Exactly one Dusk label means the old models' name labels were removed instead of
                // doubled.
                Assert.Single(ActorBlood.Instance.GetComponentsInChildren<UILabel>().Where(l => l.text == "Dusk"));

                Assert.True(Host.Click("UI Root/RankingUI/RankingUI_Close"));
                Assert.True(run.RunUntil(InTown));
                // Back in town the model for 9001 is gone, so closing the scene also destroys its
                // spawned players.
                Assert.Null(ObjectContainer.GetPlayerObject(9001));
            }
        }

        // Single PvP

        [Fact]
        public void Single_arena_shows_the_league_and_ranking_matches_fights_and_the_result_brings_the_player_back_to_town()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pvp,1");
                // Attend with "pvp,1" opens the arena; both the SinglePvp instance and its UI node
                // must exist before labels are read.
                Assert.True(Answered(run, () => SinglePvp.Instance != null && Host.Find("UI Root/SinglePvp") != null));
                Assert.Equal("Silver league", Text("UI Root/SinglePvp/rankTitle0/rankTitle"));
                Assert.Equal("300", Text("UI Root/SinglePvp/rankScore1/rankScore"));
                Assert.Equal("10", Text("UI Root/SinglePvp/rewardNum1/rewardNum"));
                Assert.Equal("Aki", Text("UI Root/SinglePvp/curName"));
                Assert.Equal("Lv.33", Text("UI Root/SinglePvp/singlePvpRankItems/SinglePvpRankItem4/level"));

                Assert.True(Host.Click("UI Root/SinglePvp/SinglePvp_Match"));
                // The fight counts as started only when the scene state is PvpSceneState, the
                // score panel is up and loading is done.
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is PvpSceneState && Host.Find("UI Root/Battle_PVP_Score") != null && GameRun.Loaded()));
                // The match request on 8, 81 carries match true; the cancel test below sends the
                // same message with false.
                Assert.True(Sent<pvp.SingleStartMatch>(run, 8, 81).match);
                Assert.Null(Host.Find("UI Root/SinglePvp"));
                Assert.Null(Host.Find("UI Root/ActivityList"));
                // Map 801 is the map the default server answer puts this fight on.
                Assert.Equal(801, ((PvpSceneState)App.game.sceneMgr.State).MapID);

                // Pushing command 83 ends the fight; win and score feed the tip checked below.
                Push(Packages.Pvp, 83, new pvp.SingleFinish { win = true, score = 175 });
                Assert.True(run.RunUntil(InTown));
                Assert.Null(Host.Find("UI Root/TeamMembers"));
                Assert.Null(Host.Find("UI Root/Battle_PVP_Score"));
                // The tip is matched by substring because ObtainTips may hold other text as well.
                Assert.True(run.RunUntil(() => Host.Show("UI Root/ObtainTips").Contains("You won the arena fight: 175 league points")));
            }
        }

        [Fact]
        public void With_no_fight_left_today_the_match_button_asks_nothing()
        {
            // times 0 means no fights are left today; score 20 puts the player in Bronze league.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 8, 80, new pvp.SinglePvpResponse { score = 20, rank = 9, times = 0 })))
            {
                run.EnterMainCity();
                Attend(run, "pvp,1");
                Assert.True(Answered(run, () => Host.Find("UI Root/SinglePvp") != null));
                Assert.Equal("Bronze league", Text("UI Root/SinglePvp/rankTitle0/rankTitle"));
                // NoCanAward at full scale shows the no-award marker; scale one or zero is how
                // these panels show or hide an element.
                Assert.Equal(Vector3.one, SinglePvp.Instance.NoCanAward.localScale);
                Assert.True(Host.Click("UI Root/SinglePvp/SinglePvp_Match"));
                Host.Frames(10);
                // Ten frames after the click nothing was sent on 8, 81, so the button checks the
                // remaining count before asking the server.
                Assert.Equal(0, SentCount(run, 8, 81));
            }
        }

        [Fact]
        public void The_wait_screen_shows_the_league_and_its_cancel_stops_looking()
        {
            // Answering match true without starting a fight keeps the client on the wait screen.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 8, 81, new pvp.SingleStartMatchResponse { match = true })))
            {
                run.EnterMainCity();
                Attend(run, "pvp,1");
                Assert.True(Answered(run, () => Host.Find("UI Root/SinglePvp") != null));
                Assert.True(Host.Click("UI Root/SinglePvp/SinglePvp_Match"));
                Assert.True(Answered(run, () => Host.Find("UI Root/SingleMatch") != null));
                Assert.Equal("Silver league", SingleMatch.Instance.LeagueLevel.text);
                Assert.Equal("150", SingleMatch.Instance.LeagueScore.text);
                // A score of 150 is drawn as a half-full progress bar, fillAmount 0.5.
                Assert.Equal(0.5f, SingleMatch.Instance.LeagueProcess.fillAmount);
                Host.Frames(40);
                // The match timer counts up while waiting, so after forty frames it reads two
                // seconds.
                Assert.Equal("00:02", SingleMatch.Instance.MatchTime.text);

                // Replacing the answer before the click makes the cancel request receive match
                // false.
                GameRun.Reply(run.Server, 8, 81, new pvp.SingleStartMatchResponse { match = false });
                Assert.True(Host.Click("UI Root/SingleMatch/SingleMatch_Cancel"));
                Assert.True(run.RunUntil(() => SentCount(run, 8, 81) == 2 && Host.Find("UI Root/SingleMatch") == null));
                // Cancel reuses the match message on 8, 81 with match false; the wait screen
                // closes but the arena panel stays.
                Assert.False(Sent<pvp.SingleStartMatch>(run, 8, 81).match);
                Assert.NotNull(Host.Find("UI Root/SinglePvp"));
            }
        }

        [Fact]
        public void The_league_rewards_mark_the_players_league_and_the_days_award_is_taken_once()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pvp,1");
                Assert.True(Answered(run, () => Host.Find("UI Root/SinglePvp") != null));
                Assert.True(Host.Click("UI Root/SinglePvp/SinglePvp_Reward"));
                const string items = "UI Root/SinglePvpReward/singlePvpRewardItems/SinglePvpRewardItem";
                Assert.Equal("Gold league", Text(items + "2/itemName"));
                Assert.Equal("300 Points", Text(items + "2/score"));
                Assert.Equal("20", Text(items + "2/itemNum1/itemNum"));
                SinglePvpRewardItems rewards = SinglePvpReward.Instance.singlePvpRewardItems;
                // The curItem marker shows on the player's league, item 1, and not on item 2, the
                // Gold league.
                Assert.True(rewards.GetSinglePvpRewardItem(1).curItem.enabled);
                Assert.False(rewards.GetSinglePvpRewardItem(2).curItem.enabled);
                // This click closes the reward list so the arena panel's award button can be
                // clicked next.
                Assert.True(Host.Click("UI Root/SinglePvpReward/SinglePvpReward"));

                // CanAward at full scale means today's award has not yet been taken.
                Assert.Equal(Vector3.one, SinglePvp.Instance.CanAward.localScale);
                Assert.True(Host.Click("UI Root/SinglePvp/SinglePvp_Award"));
                Assert.True(Answered(run, () => SinglePvp.Instance.CanAward.localScale == Vector3.zero));
                // The daily award goes through the trump module on 30, 2 with RewardType.Single,
                // compared as ints.
                Assert.Equal((int)RewardType.Single, (int)Sent<trump.ReceiveDailyReward>(run, 30, 2).type);
                // After taking it the panel swaps to NoCanAward, so the award can be taken only
                // once per day.
                Assert.Equal(Vector3.one, SinglePvp.Instance.NoCanAward.localScale);
            }
        }

        // Tournament

        [Fact]
        public void The_tournament_shows_its_group_matches_fights_and_its_result_leaves_for_town()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pvp_biwu,0");
                Assert.True(Answered(run, () => Host.Find("UI Root/Tournament") != null));
                // The tournament opens by asking for the rankings of group 1 on 8, 44.
                Assert.Equal(1, Sent<pvp.ContestRanking>(run, 8, 44).groupId);
                Assert.Equal("Group 1 (level 20-29)", Text("UI Root/Tournament/rankTitleLab"));
                Assert.Equal("7/10", Text("UI Root/Tournament/rankCopy1/winrateLab"));
                Assert.Equal("Aki", Text("UI Root/Tournament/myRank/nameLab"));
                Assert.Equal("You beat Brand: +10 points (fight 1)", Text("UI Root/Tournament/newsLab0"));
                Assert.Equal("3 wins in a row: +5 points", Text("UI Root/Tournament/newsLab3"));
                Assert.Equal("Win 5 fights today", Text("UI Root/Tournament/dayRewardCopy2/nameLab"));
                // Place 3 is in the 2-3 band; the next band up is the first.
                Assert.Equal("10", Text("UI Root/Tournament/rankReward/r2Numb"));
                Assert.Equal("20", Text("UI Root/Tournament/nextRankReward/r2Numb"));
                // ChallengeCount is read from the tournament answer, here 8 fights left.
                Assert.Equal(8, TournamentMgr.Instance.ChallengeCount);

                Assert.True(Host.Click("UI Root/Tournament/Tournament_Matching"));
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is TournamentSceneState && Host.Find("UI Root/Battle_PVP_Score") != null && GameRun.Loaded()));
                // Matching sends match true on 8, 46; the close test below sends the same message
                // with false.
                Assert.True(Sent<pvp.ContestMatch>(run, 8, 46).match);
                // The lobby hides while the fight runs.
                Assert.Null(Host.Find("UI Root/Tournament"));
                // The matching countdown keeps its value of thirty seconds while the fight scene
                // is up.
                Assert.Equal("00:00:30", Tournament.Instance.matchingNeedTimeLab.text);

                // Command 49 carries the result; all_score, the total points, shows in the
                // accounts panel and target_level as the enemy's level.
                Push(Packages.Pvp, 49, new pvp.ContestFinish { win = true, target_name = "Brand", target_career = 4, target_level = 41, target_server_name = "S2", score = 10, all_score = 74, ranking = 2 });
                Assert.True(run.RunUntil(() => Host.Find("UI Root/TournamentAccounts") != null));
                Assert.NotNull(Host.Find("UI Root/TournamentAccounts/winTrans"));
                Assert.Null(Host.Find("UI Root/TournamentAccounts/loseTrans"));
                Assert.Equal("Lv.41", Text("UI Root/TournamentAccounts/enemyLevelLab"));
                Assert.Equal("74", Text("UI Root/TournamentAccounts/allScoreLab"));
                // The test expects target_career 4 to give the sprite character_3_gray for the
                // enemy's head.
                Assert.Equal("character_3_gray", TournamentAccounts.Instance.enemyHead.spriteName);

                Assert.True(Host.Click("UI Root/TournamentAccounts/TournamentAccounts_Close"));
                Assert.True(run.RunUntil(InTown));
                // Closing the accounts panel sends one message on 8, 50 before the return to town.
                Assert.Equal(1, SentCount(run, 8, 50));
                Assert.Null(Host.Find("UI Root/TournamentAccounts"));
                Assert.Null(Host.Find("UI Root/Tournament"));
            }
        }

        [Fact]
        public void A_won_day_reward_is_taken_the_rank_rewards_list_every_band_and_closing_while_matching_stops_it()
        {
            // The match answer carries 45 seconds, which the wait label shows as 00:00:45.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 8, 46, new pvp.ContestMatchResponse { second = 45 })))
            {
                run.EnterMainCity();
                Attend(run, "pvp_biwu,0");
                Assert.True(Answered(run, () => Host.Find("UI Root/Tournament") != null));
                Assert.NotNull(Host.Find("UI Root/Tournament/dayRewardCopy1/getBtn"));
                Assert.True(Host.Click("UI Root/Tournament/dayRewardCopy1/getBtn"));
                Assert.True(Answered(run, () => Host.Find("UI Root/Tournament/dayRewardCopy1/getBtn") == null));
                // The button on dayRewardCopy1 asks for reward index 2, so copy numbers and reward
                // indices differ by one.
                Assert.Equal(2, Sent<pvp.ContestReward>(run, 8, 53).index);

                Assert.True(Host.Click("UI Root/Tournament/Tournament_RankReward"));
                const string list = "UI Root/TournamentRankRewardList/TournamentRankRewardListItem";
                // List item 2 covers places 4 to 10; that band has one reward only, so r2Numb is
                // never created.
                Assert.Equal("4-10", Text(list + "2/indexLab"));
                Assert.Equal("5", Text(list + "2/reward/r1Numb"));
                Assert.Null(Host.Find(list + "2/reward/r2Numb"));
                Assert.True(Host.Click("UI Root/TournamentRankRewardList/TournamentRankRewardList_Close"));

                Assert.True(Host.Click("UI Root/Tournament/Tournament_Matching"));
                Assert.True(Answered(run, () => Text("UI Root/Tournament/matchingNeedTimeLab") == "00:00:45"));
                Assert.True(Host.Click("UI Root/Tournament/Tournament_Close"));
                // Closing during a match sends a second message on 8, 46, this time with match
                // false, before the panel goes.
                Assert.True(run.RunUntil(() => SentCount(run, 8, 46) == 2));
                Assert.False(Sent<pvp.ContestMatch>(run, 8, 46).match);
                Assert.Null(Host.Find("UI Root/Tournament"));
            }
        }

        // Multi-fight (chaos)

        [Fact]
        public void Chaos_battle_shows_its_ranking_matches_counts_kills_dies_revives_asks_before_leaving_and_its_result_leaves_for_town()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pvp_chaos,0");
                Assert.True(Answered(run, () => Host.Find("UI Root/MultiFightEnter") != null));
                // The newest news line is the last label under newsController.
                Assert.Equal("Aki defeated Dusk", MultiFightEnter.Instance.newsController.GetComponentsInChildren<UILabel>().Last().text);
                Assert.Equal("60", Text("UI Root/MultiFightEnter/myScore"));
                Assert.Equal("19:59", Text("UI Root/MultiFightEnter/activityRemainTime"));

                Assert.True(Host.Click("UI Root/MultiFightEnter/MultiFightEnter_Match"));
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is ChaosSceneState && Host.Find("UI Root/MultiFightUI") != null && GameRun.Loaded()));
                Assert.Null(Host.Find("UI Root/MultiFightEnter"));
                // StartsWith allows extra text after the five-minute preparation countdown.
                Assert.StartsWith("04:59", Text("UI Root/MultiFightUI/PerpareTime"));

                // Command 88 replaces the in-fight ranking; entries are listed in ranking order.
                Push(Packages.Pvp, 88, new pvp.ChaosSyncList { list =
                {
                    new pvp.ChaosSyncList.RankInfo { role_id = 10002, ranking = 1, nickname = "Brand", kills = 3 },
                    new pvp.ChaosSyncList.RankInfo { role_id = 10001, ranking = 2, nickname = "Aki", kills = 1 },
                } });
                Push(Packages.Pvp, 89, new pvp.ChaosScore { score = 12 });
                Host.Frames(1);
                // Index 1 is the second entry, drawn as its rank, two spaces, then the nickname.
                Assert.Equal("2  Aki", MultiFightUI.Instance.GetMultiFightItemByIndex(1).desc1.text);
                Assert.Equal("3 kills", MultiFightUI.Instance.GetMultiFightItemByIndex(0).desc2.text);
                // selBg marks the row whose role_id is the player's own, 10001.
                Assert.True(MultiFightUI.Instance.GetMultiFightItemById(10001).selBg.enabled);
                Assert.Equal("12", Text("UI Root/MultiFightUI/curInter"));

                // Command 90 shows the death panel and command 91 removes it; both pushes carry an
                // empty ChaosScore.
                Push(Packages.Pvp, 90, new pvp.ChaosScore());
                Host.Frames(1);
                Assert.NotNull(Host.Find("UI Root/MultifightDead"));
                Push(Packages.Pvp, 91, new pvp.ChaosScore());
                Host.Frames(1);
                Assert.Null(Host.Find("UI Root/MultifightDead"));

                // Leaving asks first; a no stays in the fight.
                Assert.True(Host.Click("UI Root/MultiFightUI/MultiFightUI_Leave"));
                Assert.Equal("Leave the chaos battle now?", SelectDialog.Instance.lblText.text);
                // Button1 is the choice that stays, so nothing is sent on 8, 92 and the fight goes
                // on.
                Assert.True(Host.Click("UI Root/SelectDialog/SelectDialog_Button1"));
                Host.Frames(2);
                Assert.Null(Host.Find("UI Root/SelectDialog"));
                Assert.Equal(0, SentCount(run, 8, 92));

                // Command 93 brings the final results; the finish panel finds rows by role_id.
                Push(Packages.Pvp, 93, new pvp.ChaosFinish { list =
                {
                    new pvp.ChaosFinish.Result { role_id = 10002, nickname = "Brand", kills = 4, deaths = 1, score = 40 },
                    new pvp.ChaosFinish.Result { role_id = 10001, nickname = "Aki", kills = 2, deaths = 2, score = 20 },
                } });
                Host.Frames(1);
                MultiRankItem mine = MultiFightFinish.Instance.GetMultiRankItemById(10001);
                Assert.Equal("Aki", mine.nameLabel.text);
                Assert.Equal("20", mine.interLabel.text);
                // The player's own row is marked in the final results as well.
                Assert.True(mine.selBg.enabled);

                Assert.True(Host.Click("UI Root/MultiFightFinish/MultiFightFinish_Leave"));
                // Leaving from the finish panel returns to town and closes both the result and
                // fight panels.
                Assert.True(run.RunUntil(InTown));
                Assert.Null(Host.Find("UI Root/MultiFightFinish"));
                Assert.Null(Host.Find("UI Root/MultiFightUI"));
            }
        }
    }
}
