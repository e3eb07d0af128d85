/*
 * Builds the tournament rank reward list for one group. Init walks the award rows and turns each
 * into a RewardRankItem with its level band, a title taken from the group's title list, and up to
 * two reward icons with counts. It then passes the whole list to the view. Register can show the
 * frame at once. The named close event and the generic close event both close and unregister the
 * frame. Instance is set only while the frame's events are registered.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Boomlagoon.JSON;

namespace Seed
{
    /// <summary>
    /// Lists rank reward bands with their titles and up to two rewards each.
    /// </summary>
    class TournamentRankRewardListFrame : GUIFrame
    {		
        public static TournamentRankRewardListFrame Instance = null;

        #region Register&UnRegister
        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<TournamentRankRewardListFrame>("TournamentRankRewardList");

            if (isShow)
            {
                App.game.guiMgr.ShowFrame("TournamentRankRewardList");
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TournamentRankRewardList");
        }
        #endregion//Register&UnRegister

        #region Events
        public override void RegisterEvents()
        {
            Instance = this;

            App.game.guiMgr.RegisterEvent("TournamentRankRewardList_Close", TournamentRankRewardList_Close);
            App.game.guiMgr.RegisterCloseEvent("TournamentRankRewardList", TournamentRankRewardList_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;

            App.game.guiMgr.UnRegisterEvent("TournamentRankRewardList_Close");
            App.game.guiMgr.UnRegisterCloseEvent("TournamentRankRewardList");
        }

        /// <summary>
        /// '关闭'界面
        /// </summary>
        public void CloseDialog()
        {
            App.game.guiMgr.CloseFrame("TournamentRankRewardList");
            UnRegister();
        }
        #endregion//Events

        #region 系统函数
        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }

        private void TournamentRankRewardList_Close(string msg)
        {
            CloseDialog();
        }
        #endregion//系统函数

        /// <summary>
        /// groupId picks the s_pvp_biwu_info row whose comma-separated title ids give the band
        /// titles. A non-numeric title id makes int.Parse throw.
        /// </summary>
        public void Init(int groupId)
        {
            List<TournamentUIInfo.RewardRankItem> items = new List<TournamentUIInfo.RewardRankItem>();
            // Award rows are read by ids 1..GetDataCount, so the ids must be contiguous and start
            // at 1.
            for (int i = 1; i <= s_pvp_biwu_award_info.GetDataCount(); ++i)
            {
                s_pvp_biwu_award_info.s_pvp_biwu_award_info_data biwuAwardInfo = s_pvp_biwu_award_info.GetDataById(i);
                TournamentUIInfo.RewardRankItem rankItem = new TournamentUIInfo.RewardRankItem();
                // tIndex and bIndex hold the row's level_min and level_max. For example, a row
                // with 1 and 10 gives a band of 1 to 10.
                rankItem.tIndex = biwuAwardInfo.level_min;
                rankItem.bIndex = biwuAwardInfo.level_max;
                rankItem.titleName = string.Empty;
                // The group's comma-separated title ids map by position to rows; rows past the
                // list get an empty title.
                if (i <= s_pvp_biwu_info.GetDataById(groupId).title.Split(',').Length)
                {
                    // Row i takes the title id at position i - 1. For example, with a title of
                    // "5,6", row 1 uses 5, row 2 uses 6 and row 3 has no title.
                    int titleId = int.Parse(s_pvp_biwu_info.GetDataById(groupId).title.Split(',')[i - 1]);
                    rankItem.titleName = s_title_info.GetDataById(titleId).describe2;
                }
                string[] rewards = biwuAwardInfo.package.Split(',');
                // Only the first two packages are shown. Each drop string is parsed as type, id,
                // count, so a drop with fewer than three fields throws.
                for (int ii = 0; ii < rewards.Length; ++ii)
                {
                    if (ii == 0)
                    {
                        string dropData = CommonTools.GetDropPacketData(int.Parse(rewards[0]));
                        // The drop string's first two fields pick the icon and the third is the
                        // count. For example, "3,101,2" gives the icon for type 3 and id 101, with
                        // a count of 2.
                        rankItem.reward.r1Icon = CommonTools.GetPackageResIconName(int.Parse(dropData.Split(',')[0]), int.Parse(dropData.Split(',')[1]));
                        rankItem.reward.r1Numb = int.Parse(dropData.Split(',')[2]);
                    }
                    else if (ii == 1)
                    {
                        string dropData = CommonTools.GetDropPacketData(int.Parse(rewards[1]));
                        rankItem.reward.r2Icon = CommonTools.GetPackageResIconName(int.Parse(dropData.Split(',')[0]), int.Parse(dropData.Split(',')[1]));
                        rankItem.reward.r2Numb = int.Parse(dropData.Split(',')[2]);
                        // The break stops after the second package, so any later package ids in
                        // the list are never parsed.
                        break;
                    }
                }

                items.Add(rankItem);
            }
            // The view receives the list only after every row is built, so an exception in any row
            // leaves the view unchanged.
            TournamentRankRewardList.Instance.SetInfo(items);
        }
    }
}
