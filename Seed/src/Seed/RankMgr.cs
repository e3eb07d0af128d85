/*
 * Caches ranking lists per ranking type and drives the ranking screen. SelectTag shows a cached
 * type at once, or asks the server for it. Type 0 is the player's own standing in every ranking
 * and is requested with SendFindRole; other types use SendFindRankingByType. Each response is
 * turned into a RankTypeInfo and cached, and SetUI converts it into UI rows and column headers for
 * Ranking.instance. The cache is dropped only with the whole singleton through DestoryRankMgr.
 */
using System.Collections.Generic;
using UnityEngine;
using ranking;

namespace Seed
{
    public class RankMgr
    {
        public bool initFlag = false;
        /// <summary>
        /// Keyed by ranking type, with 0 for the player's own summary across types.
        /// </summary>
        public Dictionary<int, RankTypeInfo> rankTypeDic;
        #region Singleton
        private static RankMgr instance = null;
        public static RankMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RankMgr();
                }

                return instance;
            }
        }

        public static void DestoryRankMgr()
        {
            // The next Instance access builds an empty cache, so every type is fetched again.
            instance = null;
        }
        #endregion

        public RankMgr()
        {
            rankTypeDic = new Dictionary<int, RankTypeInfo>();
        }

        public void SelectTag(int type)
        {
            // A cached type is shown without a request, which also keeps the response handlers
            // from adding the same type twice.
            if (rankTypeDic.ContainsKey(type))
            {
                SetUI(type);
                return;
            }

            if (type == 0)
            {
                MsgRank.SendFindRole();
            }
            else
            {
                // The result comes back through ResponseRanking, which caches and shows it.
                MsgRank.SendFindRankingByType((ranking.RankingType)type);
            }
        }

        public void ResponseRanking(FindRankingByTypeResponse data)
        {
            // Dictionary.Add in SetRankTypeInfo throws if this type is already cached, so a
            // response should only follow a request for an uncached type.
            SetRankTypeInfo(data);
            SetUI((int)data.type);
        }

        public void ResponseRanking(FindRoleResponse data)
        {
            SetRankTypeInfo(data);
            SetUI(0);
        }

        void SetRankTypeInfo(FindRankingByTypeResponse data)
        {
            RankTypeInfo info = new RankTypeInfo();
            info.type = (int)data.type;

            // Rows are keyed by list position 0..n-1; GetRankDicUIInfo reads them back by that
            // index.
            for (int i = 0; i < data.list.Count; i++)
            {
                RankInfo rankInfo = new RankInfo();
                rankInfo.rankId = data.list[i].rank;
                rankInfo.roleId = data.list[i].id;
                rankInfo.name = data.list[i].name;
                rankInfo.value1 = data.list[i].value1;
                rankInfo.value2 = data.list[i].value2;
                rankInfo.index = i;
                info.rankDic.Add(rankInfo.index, rankInfo);
            }

            rankTypeDic.Add(info.type, info);
        }

        void SetRankTypeInfo(FindRoleResponse data)
        {
            RankTypeInfo info = new RankTypeInfo();
            info.type = 0;

            for (int i = 0; i < data.list.Count; i++)
            {
                RankInfo rankInfo = new RankInfo();
                rankInfo.rankId = data.list[i].rank;
                rankInfo.type = (int)data.list[i].type;
                rankInfo.value1 = data.list[i].value1;
                rankInfo.value2 = data.list[i].value2;
                // Summary rows are keyed by ranking type minus one, e.g. types 1, 2, 3 give keys
                // 0, 1, 2; GetRankDicUIInfo indexes 0..Count-1, so the types must form a run
                // starting at 1.
                info.rankDic.Add(rankInfo.type - 1, rankInfo);
            }

            rankTypeDic.Add(info.type, info);
        }

        Dictionary<int, RankingUIInfo.RankInfo> GetRankDicUIInfo(RankTypeInfo data)
        {
            Dictionary<int, RankingUIInfo.RankInfo> dic = new Dictionary<int, RankingUIInfo.RankInfo>();

            // Type 0 builds one row per ranking type labelled with that type's name; other types
            // build one row per player.
            for (int i = 0; i < data.rankDic.Count; i++)
            {
                if (data.type != 0)
                {
                    RankingUIInfo.RankInfo rankInfo = new RankingUIInfo.RankInfo();
                    rankInfo.uiId = data.rankDic[i].index;
                    rankInfo.isBase = true;

                    // Marks the local player's row by matching role ID.
                    if (data.rankDic[i].roleId == App.game.localUserData.UserID)
                    {
                        rankInfo.isMine = true;
                    }

                    rankInfo.level = data.rankDic[i].rankId;
                    rankInfo.nickName = data.rankDic[i].name;

                    // value2 shows a career name for LEVEL, COMBAT and WANTED, "--" for RIDE, and
                    // a league name looked up by id for the match types; a type outside this
                    // switch leaves both values unset.
                    switch ((ranking.RankingType)data.type)
                    {
                        case ranking.RankingType.LEVEL:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.value2 = GetCareerName(data.rankDic[i].value2);
                            break;
                        case ranking.RankingType.RIDE:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.value2 = "--";
                            break;
                        case ranking.RankingType.COMBAT:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.value2 = GetCareerName(data.rankDic[i].value2);
                            break;
                        case ranking.RankingType.SINGLEMATCH:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.value2 = App.game.multiLangMgr.GetText(s_league_info.GetDataById(data.rankDic[i].value2).name);
                            break;
                        case ranking.RankingType.TEAMMATCH:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.value2 = App.game.multiLangMgr.GetText(s_league_info.GetDataById(data.rankDic[i].value2).name);
                            break;
                        case ranking.RankingType.WANTED:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.value2 = GetCareerName(data.rankDic[i].value2);
                            break;
                    }
                    dic.Add(rankInfo.uiId, rankInfo);
                }
                else
                {
                    RankingUIInfo.RankInfo rankInfo = new RankingUIInfo.RankInfo();
                    rankInfo.uiId = data.rankDic[i].type - 1;
                    rankInfo.isBase = false;
                    rankInfo.isMine = false;

                    rankInfo.level = data.rankDic[i].rankId;

                    // A rank of 0 marks a ranking the player is not placed in.
                    if (data.rankDic[i].rankId == 0)
                    {
                        rankInfo.isOut = true;
                    }

                    switch ((ranking.RankingType)data.rankDic[i].type)
                    {
                        case ranking.RankingType.LEVEL:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.typeName = App.game.multiLangMgr.GetText("rankLevel");
                            break;
                        case ranking.RankingType.RIDE:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.typeName = App.game.multiLangMgr.GetText("pet");
                            break;
                        case ranking.RankingType.COMBAT:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.typeName = App.game.multiLangMgr.GetText("combat");
                            break;
                        case ranking.RankingType.SINGLEMATCH:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.typeName = App.game.multiLangMgr.GetText("singleMatch");
                            break;
                        case ranking.RankingType.TEAMMATCH:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.typeName = App.game.multiLangMgr.GetText("teamMatch");
                            break;
                        case ranking.RankingType.WANTED:
                            rankInfo.value1 = data.rankDic[i].value1.ToString();
                            rankInfo.typeName = App.game.multiLangMgr.GetText("wanted");
                            break;
                    }
                    dic.Add(data.rankDic[i].type - 1, rankInfo);
                }
            }

            return dic;
        }

        /// <summary>
        /// Column headers depend on the type; type 0 matches no case and gets empty headers.
        /// rankTypeDic[type] must already be cached.
        /// </summary>
        void SetUI(int type)
        {
            string column1 = string.Empty;
            string column2 = string.Empty;

            switch (type)
            {
                case (int)RankingType.LEVEL:
                    column1 = App.game.multiLangMgr.GetText("rankLevel");
                    column2 = App.game.multiLangMgr.GetText("career");
                    break;
                case (int)RankingType.COMBAT:
                    column1 = App.game.multiLangMgr.GetText("combat");
                    column2 = App.game.multiLangMgr.GetText("career");
                    break;
                case (int)RankingType.RIDE:
                    column1 = App.game.multiLangMgr.GetText("combat");
                    column2 = App.game.multiLangMgr.GetText("phase");
                    break;
                case (int)RankingType.WANTED:
                    column1 = App.game.multiLangMgr.GetText("combat");
                    column2 = App.game.multiLangMgr.GetText("career");
                    break;
                case (int)RankingType.SINGLEMATCH:
                    column1 = App.game.multiLangMgr.GetText("score");
                    column2 = App.game.multiLangMgr.GetText("matchName");
                    break;
                case (int)RankingType.TEAMMATCH:
                    column1 = App.game.multiLangMgr.GetText("score");
                    column2 = App.game.multiLangMgr.GetText("matchName");
                    break;
            }
            Ranking.instance.SetUI(GetRankDicUIInfo(rankTypeDic[type]), type, column1, column2);
        }

        /// <summary>
        /// Maps career id to a text key; ids 3 and 4 use "career_4" and "career_3" respectively,
        /// and any other id yields an empty string.
        /// </summary>
        string GetCareerName(int id)
        {
            string career = string.Empty;
            switch (id)
            {
                case 1:
                    career = App.game.multiLangMgr.GetText("career_1");
                    break;
                case 2:
                    career = App.game.multiLangMgr.GetText("career_2");
                    break;
                case 3:
                    career = App.game.multiLangMgr.GetText("career_4");
                    break;
                case 4:
                    career = App.game.multiLangMgr.GetText("career_3");
                    break;
            }

            return career;
        }

        public class RankTypeInfo
        {
            public int type;
            public Dictionary<int, RankInfo> rankDic = new Dictionary<int, RankInfo>();
        }

        /// <summary>
        /// Listing rows fill roleId, name and index; summary rows fill type instead, which
        /// otherwise stays 1.
        /// </summary>
        public class RankInfo
        {
            public int rankId;
            public long roleId;
            public string name = string.Empty;
            public int type = 1;
            public int value1;
            public int value2;
            public int index;
        }

    }
}
