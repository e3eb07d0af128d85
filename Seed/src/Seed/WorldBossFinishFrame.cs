/*
 * Fills and drives the world boss result view from the server's end-of-battle ranking message.
 * Register adds the frame type to guiMgr under "WorldBossFinish", and RegisterEvents wires its
 * next and leave buttons and publishes the instance. Init copies the ranking rows, the player's
 * own rank, the two reward amounts and the kill reward rows into the WorldBossFinish view. The
 * next button switches that view to its reward display, and the leave button sends the exit
 * request.
 */
using Boomlagoon.JSON;
using UnityEngine;


namespace Seed
{
    class WorldBossFinishFrame:GUIFrame
    {
        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegisteEvents, so it is non-null only while the
        /// frame's events are registered.
        /// </summary>
        public static WorldBossFinishFrame Instance = null;
        public WorldBossFinishFrame() { }
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<WorldBossFinishFrame>("WorldBossFinish");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WorldBossFinish" );
        }

        /// <summary>
        /// Each event key registered here has a matching UnRegisterEvent below, and the two lists
        /// must stay in step.
        /// </summary>
        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("WorldBossFinish_Next", WorldBossFinish_Next);
            App.game.guiMgr.RegisterEvent("WorldBossFinish_Leave", WorldBossFinish_Leave);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("WorldBossFinish_Next");
            App.game.guiMgr.UnRegisterEvent("WorldBossFinish_Leave");
        }

        public override void Start()
        {
            base.Start();
        }
        public override void Update()
        {
            base.Update();
        }

        private void WorldBossFinish_Next(string msg)
        {
            SetNext();
        }


        private void WorldBossFinish_Leave(string msg)
        {
            Leave();
        }

        /// <summary>
        /// Turns the reward display on; Init starts by turning it off.
        /// </summary>
        public void SetNext()
        {
            WorldBossFinish.Instance.ShowReward(true);
        }

        /// <summary>
        /// Only sends the exit request and does not close the frame.
        /// </summary>
        public void Leave()
        {
            MsgBoss.SendWorldBossExit();
          
        }

        /// <summary>
        /// Requires WorldBossFinish.Instance to exist, since every step writes to it.
        /// </summary>
        public void Init(battle.BossEndRanking dataMsg)
        {
            WorldBossFinish.Instance.ShowReward(false);

            for(int i = 0;i < dataMsg.ranks.Count;i++)
            {
                // The last argument marks the row as the local player when its role_id equals the
                // player's serverId.
                WorldBossFinish.Instance.AddRankItem(dataMsg.ranks[i].rank,
                                                         dataMsg.ranks[i].nick_name,
                                                         dataMsg.ranks[i].hurt.ToString(),
                                                         dataMsg.ranks[i].battle_point.ToString(),
                                                         dataMsg.ranks[i].role_id == App.game.localUserData.actorData.serverId ? true:false);
            }

            if (dataMsg.self != null)
            {
                WorldBossFinish.Instance.SetMyRank(dataMsg.self.rank.ToString(), dataMsg.self.nick_name, dataMsg.self.hurt.ToString());
            }
            else
            {
                // With no self entry, the rank cell shows localized text 10000180 with the local
                // nickname and damage "0".
                WorldBossFinish.Instance.SetMyRank(App.game.multiLangMgr.GetText(10000180), App.game.localUserData.Nickname, "0");
            }

            //榜一和自己的奖励
            int firstReward = 0;
            int selfReward = 0;

            // An item with item_id 0 goes to firstReward and any other to selfReward, and when
            // several of one kind exist the last wins. For example, items {0, 500} and {12, 80}
            // give firstReward 500 and selfReward 80, while an empty list leaves both at 0.
            if(dataMsg.items.Count > 0)
            {
                for (int i = 0; i < dataMsg.items.Count; i++)
                {
                    if (dataMsg.items[i].item_id == 0)
                         firstReward = dataMsg.items[i].num;
                    else
                         selfReward = dataMsg.items[i].num;
                }
            }

            WorldBossFinish.Instance.SetRewards(firstReward.ToString(), selfReward.ToString());

            if (dataMsg.kills.Count > 0)
            {
                for (int i = 0; i < dataMsg.kills.Count; i++)
                {
                    // Each award type becomes an icon name, and a type not in the switch leaves an
                    // empty name. Goods and equipment icons are looked up by item_id in
                    // s_item_info, and treasure icons through GetPackageResIconName with 17.
                    string[] imgNameList = new string[dataMsg.kills[i].items.Count];
                    for (int j = 0;j < dataMsg.kills[i].items.Count;j++)
                    {
                        string imgName = string.Empty;
                        switch (dataMsg.kills[i].items[j].type)
                        {
                            case enum_award.enum_award_exp:
                                imgName = "exp_icon2";
                                break;
                            case enum_award.enum_award_jinbi:
                                imgName = "jinbi_icon";
                                break;
                            case enum_award.enum_award_yinbi:
                            case enum_award.enum_award_tongqian:
                                imgName = "coin_icon";
                                break;
                            case enum_award.enum_award_goods:
                                s_item_info.s_item_info_data goodsData = s_item_info.GetDataById(dataMsg.kills[i].items[j].item_id);
                                imgName = goodsData.icon;
                                break;
                            case enum_award.enum_award_jinqi:
                                imgName = "jingqi_icon";
                                break;
                            case enum_award.enum_award_taofadian:
                                imgName = "taofadian_icon";
                                break;
                            case enum_award.enum_award_petsoul:
                                imgName = "petsoul_icon";
                                break;
                            case enum_award.enum_award_zihun:
                                imgName = "zihun_icon";
                                break;
                            case enum_award.enum_award_treature:
                                imgName = CommonTools.GetPackageResIconName(17, dataMsg.kills[i].items[j].item_id);
                                break;
                            case enum_award.enum_award_equip:
                                s_item_info.s_item_info_data equipData = s_item_info.GetDataById(dataMsg.kills[i].items[j].item_id);
                                imgName = equipData.icon;
                                break;

                        }
                        imgNameList[j] = imgName;
                    }

                    // At most the first two awards of a kill entry are shown. A single award fills
                    // the second slot with an empty icon and count -1, and an entry with no awards
                    // adds no row.
                    if (dataMsg.kills[i].items.Count > 1)
                    WorldBossFinish.Instance.AddLastGiftItem(dataMsg.kills[i].career, 
                        dataMsg.kills[i].nick_name,
                        imgNameList[0], 
                        dataMsg.kills[i].items[0].num,
                        imgNameList[1], 
                        dataMsg.kills[i].items[1].num);
                    else if (dataMsg.kills[i].items.Count == 1)
                        WorldBossFinish.Instance.AddLastGiftItem(dataMsg.kills[i].career,
                        dataMsg.kills[i].nick_name,
                        imgNameList[0], 
                        dataMsg.kills[i].items[0].num,
                        string.Empty,
                        -1); 
                }
               
            }
            else
            {
                // Called only when the message has no kill entries at all.
                WorldBossFinish.Instance.SetGiftTra(true);
            }

        }
    }
}
