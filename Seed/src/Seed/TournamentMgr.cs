/*
 * Turns tournament server responses into the contents of the Tournament frame and tracks the
 * player's group, challenge count and last match time. Init handles a ContestShowResponse: it
 * fills the history lines, the three daily rewards and the matching button, and on the first pass
 * it requests the ranking for the player's group. SwitchRank(ContestRankingResponse) fills the
 * rank list for the group stored in selectGroupId and works out the rank rewards. The first time,
 * it also sets initFlag and shows the frame. Until a ranking response has been processed, initFlag
 * stays false, so each Init call registers the frame and sends the ranking request again.
 */
using pvp;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    public class TournamentMgr
    {
        /// <summary>
        /// Set only once the first ranking response has been shown; it guards frame registration,
        /// the initial ranking request, and the first ShowFrame.
        /// </summary>
        private bool initFlag;

        private int myGroupId;

        /// <summary>
        /// Holds the group whose ranking was last requested; the ranking response handler reads it
        /// for the title, so the request must be sent first.
        /// </summary>
        private int selectGroupId;

        /// <summary>
        /// Overwritten from the player's total bouts on each ranking response, and also settable
        /// from outside.
        /// </summary>
        private int challenge_count;

        /// <summary>
        /// Only stored and exposed through LastMatchTime.
        /// </summary>
        private float last_match_time;

        private static TournamentMgr instance = null;

        public static TournamentMgr Instance
        {
            get
            {
                if (TournamentMgr.instance == null)
                {
                    TournamentMgr.instance = new TournamentMgr();
                }
                return TournamentMgr.instance;
            }
        }

        public int MyGroupId
        {
            get
            {
                return myGroupId;
            }
        }

        public int ChallengeCount
        {
            get
            {
                return challenge_count;
            }
            set
            {
                challenge_count = value;
            }
        }

        public float LastMatchTime
        {
            get
            {
                return last_match_time;
            }
            set
            {
                last_match_time = value;
            }
        }

        /// <summary>
        /// Drops the singleton, so the next Instance access starts again with initFlag false.
        /// </summary>
        public static void DestoryTournamentMgr()
        {
            TournamentMgr.instance = null;
        }

        /// <summary>
        /// Each call updates the group and activity time, rebuilds the history and daily rewards,
        /// and disables the matching button.
        /// </summary>
        public void Init(ContestShowResponse dataMsg)
        {
            if (!this.initFlag)
            {
                // TournamentFrame.Instance is used right below, so on the first pass registration
                // must come before it.
                TournamentFrame.Register();
            }
            this.myGroupId = dataMsg.groupId;
            TournamentFrame.Instance.SetActivityTime(dataMsg.escape_time);
            int num = 0;
            List<string> list = new List<string>();
            // Walks records from the end of the list backward and collects at most five lines. A
            // win whose combat value has a streak entry adds a streak line before its result line,
            // and each of the two counts toward the five, so the cap can cut off the result line.
            // A loss adds one line.
            for (int i = dataMsg.records.Count - 1; i >= 0; i--)
            {
                string item = string.Empty;
                if (dataMsg.records[i].win)
                {
                    s_pvp_biwu_liansheng_info.s_pvp_biwu_liansheng_info_data dataById = s_pvp_biwu_liansheng_info.GetDataById(dataMsg.records[i].combat);
                    if (dataById != null)
                    {
                        item = App.game.multiLangMgr.GetText(dataById.multi_language, new string[]
                        {
                            dataById.id.ToString(),
                            dataById.jifen.ToString()
                        });
                        list.Add(item);
                        num++;
                        if (num >= 5)
                        {
                            break;
                        }
                    }
                    // The win line uses name, score and screening; the loss line below uses only
                    // name and screening.
                    item = App.game.multiLangMgr.GetText(700690, new string[]
                    {
                        dataMsg.records[i].name,
                        dataMsg.records[i].score.ToString(),
                        dataMsg.records[i].screening.ToString()
                    });
                    list.Add(item);
                }
                else
                {
                    item = App.game.multiLangMgr.GetText(700691, new string[]
                    {
                        dataMsg.records[i].name,
                        dataMsg.records[i].screening.ToString()
                    });
                    list.Add(item);
                }
                num++;
                if (num >= 5)
                {
                    break;
                }
            }
            // Reverses the collected lines so the first one collected ends up last. Example:
            // collected [streak C, win C, loss B] becomes [loss B, win C, streak C].
            string[] array = new string[list.Count];
            for (int j = 0; j < array.Length; j++)
            {
                array[j] = list[list.Count - 1 - j];
            }
            Tournament.Instance.SetHistoryNews(array);
            // Three daily reward entries: reward1 to reward3 map 0 to cantGet, 1 to geted and 2 to
            // canGet, and any other value leaves the type at its default.
            TournamentUIInfo.DayReward[] array2 = new TournamentUIInfo.DayReward[3];
            for (int k = 0; k < array2.Length; k++)
            {
                if (k == 0)
                {
                    array2[0] = new TournamentUIInfo.DayReward();
                    array2[0].name = App.game.multiLangMgr.GetText(700692, null);
                    if (dataMsg.reward1 == 0)
                    {
                        array2[0].type = TournamentUIInfo.DayReward.Type.cantGet;
                    }
                    else if (dataMsg.reward1 == 1)
                    {
                        array2[0].type = TournamentUIInfo.DayReward.Type.geted;
                    }
                    else if (dataMsg.reward1 == 2)
                    {
                        array2[0].type = TournamentUIInfo.DayReward.Type.canGet;
                    }
                }
                else if (k == 1)
                {
                    array2[1] = new TournamentUIInfo.DayReward();
                    array2[1].name = App.game.multiLangMgr.GetText(700693, null);
                    if (dataMsg.reward2 == 0)
                    {
                        array2[1].type = TournamentUIInfo.DayReward.Type.cantGet;
                    }
                    else if (dataMsg.reward2 == 1)
                    {
                        array2[1].type = TournamentUIInfo.DayReward.Type.geted;
                    }
                    else if (dataMsg.reward2 == 2)
                    {
                        array2[1].type = TournamentUIInfo.DayReward.Type.canGet;
                    }
                }
                else if (k == 2)
                {
                    array2[2] = new TournamentUIInfo.DayReward();
                    // The third entry's text includes allwin_number from the player's group
                    // record.
                    array2[2].name = App.game.multiLangMgr.GetText(700694, new string[]
                    {
                        s_pvp_biwu_info.GetDataById(dataMsg.groupId).allwin_number.ToString()
                    });
                    if (dataMsg.reward3 == 0)
                    {
                        array2[2].type = TournamentUIInfo.DayReward.Type.cantGet;
                    }
                    else if (dataMsg.reward3 == 1)
                    {
                        array2[2].type = TournamentUIInfo.DayReward.Type.geted;
                    }
                    else if (dataMsg.reward3 == 2)
                    {
                        array2[2].type = TournamentUIInfo.DayReward.Type.canGet;
                    }
                }
            }
            Tournament.Instance.SetDayReward(array2);
            Tournament.Instance.SetMatchingButton(false);
            // The ranking is requested only on the first pass; later calls leave the shown ranking
            // unchanged.
            if (!this.initFlag)
            {
                this.SwitchRank(dataMsg.groupId);
            }
        }

        /// <summary>
        /// Stores the group before sending, so the response can be titled with it.
        /// </summary>
        private void SwitchRank(int groupId)
        {
            this.selectGroupId = groupId;
            MsgTournament.SendContestRanking(this.selectGroupId);
        }

        /// <summary>
        /// Builds one RankInfo per ranking entry and one for the player, showing the win rate as
        /// wins over total bouts; for example, win 7 and all 10 give "7/10".
        /// </summary>
        public void SwitchRank(ContestRankingResponse dataMsg)
        {
            string title = App.game.multiLangMgr.GetText(s_pvp_biwu_info.GetDataById(this.selectGroupId).multi_language, null);
            List<TournamentUIInfo.RankInfo> list = new List<TournamentUIInfo.RankInfo>();
            for (int i = 0; i < dataMsg.rankings.Count; i++)
            {
                TournamentUIInfo.RankInfo rankInfo = new TournamentUIInfo.RankInfo();
                rankInfo.rankIndex = dataMsg.rankings[i].ranking;
                rankInfo.name = dataMsg.rankings[i].nickname;
                rankInfo.integral = dataMsg.rankings[i].score;
                rankInfo.winrate = dataMsg.rankings[i].win.ToString() + "/" + dataMsg.rankings[i].all.ToString();
                list.Add(rankInfo);
            }
            TournamentUIInfo.RankInfo myInfo = new TournamentUIInfo.RankInfo();
            myInfo.rankIndex = dataMsg.self.ranking;
            myInfo.name = dataMsg.self.nickname;
            myInfo.integral = dataMsg.self.score;
            myInfo.winrate = dataMsg.self.win.ToString() + "/" + dataMsg.self.all.ToString();
            // Total bouts from the player's own entry become the challenge count.
            this.challenge_count = dataMsg.self.all;
            Tournament.Instance.SetRank(title, myInfo, list);
            this.SetMyRankReward(dataMsg.self.ranking);
            // The first ranking response completes initialization and shows the Tournament frame;
            // later responses only refresh the data.
            if (!this.initFlag)
            {
                this.initFlag = true;
                App.game.guiMgr.ShowFrame("Tournament", false);
            }
        }

        /// <summary>
        /// Award rows 1 to GetDataCount each cover a rank range from level_min to level_max. The
        /// first row containing ranking fills the first reward and enables button 1, and the row
        /// before it fills the second reward and enables button 2. Example: with rows 1-1, 2-10 and
        /// 11-50, ranking 5 gives rows 2 and 1, ranking 1 gives row 1 and no second reward, and
        /// ranking 80 gives no first reward and row 3 for the second.
        /// </summary>
        private void SetMyRankReward(int ranking)
        {
            bool btn1Interactable = false;
            bool btn2Interactable = false;
            TournamentUIInfo.RankReward rankReward = new TournamentUIInfo.RankReward();
            TournamentUIInfo.RankReward contestAickReward = new TournamentUIInfo.RankReward();
            int num = 0;
            // The outer check bounds ranking by row 1's minimum and the last row's maximum; a rank
            // that falls in a gap between rows also leaves num at 0.
            if (ranking >= s_pvp_biwu_award_info.GetDataById(1).level_min && ranking <= s_pvp_biwu_award_info.GetDataById(s_pvp_biwu_award_info.GetDataCount()).level_max)
            {
                for (int i = 1; i <= s_pvp_biwu_award_info.GetDataCount(); i++)
                {
                    if (ranking >= s_pvp_biwu_award_info.GetDataById(i).level_min && ranking <= s_pvp_biwu_award_info.GetDataById(i).level_max)
                    {
                        num = i;
                        break;
                    }
                }
            }
            if (num != 0)
            {
                btn1Interactable = true;
                s_pvp_biwu_award_info.s_pvp_biwu_award_info_data dataById = s_pvp_biwu_award_info.GetDataById(num);
                // package is a comma list of drop packet ids, and only the first two are read.
                // Each drop packet string splits into three ints: the first two go to
                // GetPackageResIconName, and the third is the count.
                string[] array = dataById.package.Split(new char[]
                {
                    ','
                });
                for (int j = 0; j < array.Length; j++)
                {
                    if (j == 0)
                    {
                        string dropPacketData = CommonTools.GetDropPacketData(int.Parse(array[0]));
                        rankReward.r1Icon = CommonTools.GetPackageResIconName(int.Parse(dropPacketData.Split(new char[]
                        {
                            ','
                        })[0]), int.Parse(dropPacketData.Split(new char[]
                        {
                            ','
                        })[1]));
                        rankReward.r1Numb = int.Parse(dropPacketData.Split(new char[]
                        {
                            ','
                        })[2]);
                    }
                    else if (j == 1)
                    {
                        string dropPacketData2 = CommonTools.GetDropPacketData(int.Parse(array[1]));
                        rankReward.r2Icon = CommonTools.GetPackageResIconName(int.Parse(dropPacketData2.Split(new char[]
                        {
                            ','
                        })[0]), int.Parse(dropPacketData2.Split(new char[]
                        {
                            ','
                        })[1]));
                        rankReward.r2Numb = int.Parse(dropPacketData2.Split(new char[]
                        {
                            ','
                        })[2]);
                        break;
                    }
                }
            }
            if (num != 1)
            {
                if (num == 0)
                {
                    // For a rank outside every range, count + 1 makes num - 1 point at the last
                    // row.
                    num = s_pvp_biwu_award_info.GetDataCount() + 1;
                }
                btn2Interactable = true;
                // The second reward always comes from the row just before the matched one.
                s_pvp_biwu_award_info.s_pvp_biwu_award_info_data dataById2 = s_pvp_biwu_award_info.GetDataById(num - 1);
                string[] array2 = dataById2.package.Split(new char[]
                {
                    ','
                });
                for (int k = 0; k < array2.Length; k++)
                {
                    if (k == 0)
                    {
                        string dropPacketData3 = CommonTools.GetDropPacketData(int.Parse(array2[0]));
                        contestAickReward.r1Icon = CommonTools.GetPackageResIconName(int.Parse(dropPacketData3.Split(new char[]
                        {
                            ','
                        })[0]), int.Parse(dropPacketData3.Split(new char[]
                        {
                            ','
                        })[1]));
                        contestAickReward.r1Numb = int.Parse(dropPacketData3.Split(new char[]
                        {
                            ','
                        })[2]);
                    }
                    else if (k == 1)
                    {
                        string dropPacketData4 = CommonTools.GetDropPacketData(int.Parse(array2[1]));
                        contestAickReward.r2Icon = CommonTools.GetPackageResIconName(int.Parse(dropPacketData4.Split(new char[]
                        {
                            ','
                        })[0]), int.Parse(dropPacketData4.Split(new char[]
                        {
                            ','
                        })[1]));
                        contestAickReward.r2Numb = int.Parse(dropPacketData4.Split(new char[]
                        {
                            ','
                        })[2]);
                        break;
                    }
                }
            }
            Tournament.Instance.SetRankReward(btn1Interactable, rankReward, btn2Interactable, contestAickReward);
        }
    }
}
