/*
 * Runs the world boss lobby frame: a timer state machine, stamina checks, match and room buttons,
 * and the page fill from the server. Init reads the page response into the WorldBoss view and
 * chooses one of three states from the server time: over, waiting to open, or open. Update then
 * counts nextTime down to opening and remainTime down to closing. While matching is in progress it
 * shows the elapsed match time instead. Button handlers read those states to refuse or allow
 * matching and room lists, and they open the stamina, activity, room list and number input frames.
 */
using Boomlagoon.JSON;
using UnityEngine;

namespace Seed
{
    class WorldBossFrame:GUIFrame
    {
        public static WorldBossFrame Instance = null;
        /// <summary>
        /// Set true by the match button and false by the cancel button just before the same
        /// MatchRoom request is sent. It is the only value that differs between the two handlers,
        /// and it is separate from isMactch below.
        /// </summary>
        public bool isMatch = true;
        public WorldBossFrame() { }
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<WorldBossFrame>("WorldBoss");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WorldBoss" );
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("WorldBoss_Close", WorldBoss_Close);
            App.game.guiMgr.RegisterEvent("WorldBoss_Enter", WorldBoss_Enter);
            App.game.guiMgr.RegisterEvent("WorldBoss_Match", WorldBoss_Match);
            App.game.guiMgr.RegisterEvent("WorldBoss_List", WorldBoss_List);
            App.game.guiMgr.RegisterEvent("WorldBoss_Join", WorldBoss_Join);
            App.game.guiMgr.RegisterEvent("WorldBoss_Today", WorldBoss_Today);
            App.game.guiMgr.RegisterEvent("WorldBoss_Total", WorldBoss_Total);
            App.game.guiMgr.RegisterEvent("WorldBoss_BuyStamina", WorldBoss_BuyStamina);
            App.game.guiMgr.RegisterEvent("WorldBoss_Activity", WorldBoss_Activity);
            App.game.guiMgr.RegisterEvent("WorldBoss_MatchCancel", WorldBoss_MatchCancel);

        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("WorldBoss_Close");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_Enter");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_Match");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_List");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_Join");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_Today");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_Total");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_BuyStamina");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_Activity");
            App.game.guiMgr.UnRegisterEvent("WorldBoss_MatchCancel");
        }

        public override void Start()
        {
            base.Start();
        }


        /// <summary>
        /// remainTime counts down the open period and nextTime the wait before opening. canPlay,
        /// isNext and isOver are the states Init chooses from the server time.
        /// </summary>
        float remainTime = 0f;
        float nextTime = 0f;
        bool canPlay = false;
        bool isNext = false;
        bool isOver = false;
        /// <summary>
        /// needStamina is the entry cost read from the activity config in Init, and totalStamina is
        /// the stamina from the last Init.
        /// </summary>
        int needStamina = 0;
        public int totalStamina = 0;
        float matchTime = 0f;

        /// <summary>
        /// True between enterMatch and cancelMatch or resetActivityState. While set, the timer
        /// label shows elapsed match time instead of a countdown.
        /// </summary>
        bool isMactch = false;

        /// <summary>
        /// Label colour captured in Init so that each frame can restore it before deciding whether
        /// to turn it red.
        /// </summary>
        Color lastColor = Color.white;
        public override void Update()
        {
            base.Update();

            //开放时间
            if (isNext)
            {
                // Counts down to opening, and below 300 the label turns red; for example, nextTime
                // 299.6 shows FormatTime(299) in red. At 0 or less the state becomes open, using
                // the remainTime set in Init.
                if (nextTime > 0f)
                {
                    nextTime -= Time.deltaTime;
                    WorldBoss.Instance.SetTime(CommonTools.FormatTime((int)nextTime));
                    WorldBoss.Instance.timeLabel.color = lastColor;
                    if (nextTime < 300)
                    {
                        WorldBoss.Instance.timeLabel.color = Color.red;
                    }
                }
                else if (nextTime <= 0f)
                {
                    canPlay = true;
                    isNext = false;
                }
            }

            // The open-period countdown keeps running while matching, but the label is only
            // written when not matching, because the match timer owns it then.
            if (canPlay && remainTime > 0f)
            {
                remainTime -= Time.deltaTime;

                if (!isMactch)
                {
                    WorldBoss.Instance.SetTime(CommonTools.FormatTime((int)remainTime));
                    WorldBoss.Instance.timeLabel.color = lastColor;
                    if (remainTime < 300)
                    {
                        WorldBoss.Instance.timeLabel.color = Color.red;
                    }
                }

                // When the period runs out the state leaves open and the time is clamped to zero.
                // Tip text 21000125 appears only when not matching.
                if (remainTime < 0f)
                {      
                    canPlay = false;
                    remainTime = 0f;
                       if(!isMactch)
                       {
                           WorldBoss.Instance.timeLabel.color = lastColor;
                           ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000125));
                       }
                }
            }

            //匹配
            if(isMactch)
            {
                // matchTime counts up from the zero set in enterMatch. Below one second the label
                // shows "00:00", and after that it shows FormatTime of the whole seconds.
                matchTime += Time.deltaTime;
                WorldBoss.Instance.timeLabel.color = lastColor;
                
                if (matchTime < 1)
                    WorldBoss.Instance.SetTime("00" + ":" + "00");
                else
                    WorldBoss.Instance.SetTime(CommonTools.FormatTime((int)matchTime));
            }
          
        }


        /// <summary>
        /// Closing the frame is followed by unregistering its type under the same key.
        /// </summary>
        private void WorldBoss_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("WorldBoss");
            UnRegister();
        }

        private void WorldBoss_Enter(string msg)
        {
            // When stamina is lower than the cost, the buy-stamina frame opens instead of
            // entering. needStamina is the activity's stamina cost.
            if (totalStamina - needStamina < 0)
            {
                WorldBossStaminaFrame.Register();
                App.game.guiMgr.ShowFrame("WorldBossStamina");
                return;
            }

            // Reached only when stamina covers the cost; for example, stamina 5 with cost 5 leaves
            // 0, which passes.
            MsgBoss.SendWorldBossMapEnter();
        }

        private void WorldBoss_Match(string msg)
        {
           
            // Matching is refused with a tip while isOver is set (21000125) or while waiting to
            // open (21000127).
            if(isOver)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000125));
                return;
            }

            if(isNext)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000127));
                return;
            }

            isMatch = true;
            MsgTeam.MatchRoom(ActivityListFrame.activityType);

        }

        private void WorldBoss_MatchCancel(string msg)
        {
            isMatch = false;
            MsgTeam.MatchRoom(ActivityListFrame.activityType);
        }


        /// <summary>
        /// cancelMatch and resetActivityState do the same three steps: enable the enter button,
        /// clear isMactch and restore title text 21000124.
        /// </summary>
        public void cancelMatch()
        {
            WorldBoss.Instance.SetEnterBtn(true);
            isMactch = false;
            WorldBoss.Instance.titleLabel.text = App.game.multiLangMgr.GetText(21000124);
        }

        /// <summary>
        /// Disables the enter button, restarts the match timer from zero and sets title text
        /// 21000126.
        /// </summary>
        public void enterMatch()
        {
            WorldBoss.Instance.SetEnterBtn(false);
            isMactch = true;
            matchTime = 0f;
            WorldBoss.Instance.titleLabel.text = App.game.multiLangMgr.GetText(21000126);
        }

        public void resetActivityState()
        {
            WorldBoss.Instance.SetEnterBtn(true);
            isMactch = false;
            WorldBoss.Instance.titleLabel.text = App.game.multiLangMgr.GetText(21000124);
        }

        private void WorldBoss_List(string msg)
        {
            if (isOver)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000125));
                return;
            }

            if(isNext)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000127));
                return;
            }


            // The room list title is set before that frame is registered. This frame then closes
            // itself through WorldBoss_Close, which also unregisters it.
            TeamRoomListFrame.titleName = App.game.multiLangMgr.GetText(21000156);
            TeamRoomListFrame.Register();
            WorldBoss_Close(string.Empty);
        }

        private void WorldBoss_Join(string msg)
        {
            // Opens the number input frame with isSingle cleared.
            TeamNumberInputFrame.isSingle = false;
            TeamNumberInputFrame.Register();
        }

        private void WorldBoss_Total(string msg)
        {
            WorldBoss.Instance.SetTodayOrTotalRankShow(false);
        }

        private void WorldBoss_Today(string msg)
        {
            WorldBoss.Instance.SetTodayOrTotalRankShow(true);
        }

        /// <summary>
        /// Opens the same frame as the low-stamina path of WorldBoss_Enter, but without any stamina
        /// check.
        /// </summary>
        private void WorldBoss_BuyStamina(string msg)
        {
            WorldBossStaminaFrame.Register();
            App.game.guiMgr.ShowFrame("WorldBossStamina");

        }


        /// <summary>
        /// Filled from the activity config's "describe" text in Init, and empty if the activity
        /// button is used before Init.
        /// </summary>
        string acitivtyText = string.Empty;
        private void WorldBoss_Activity(string msg)
        {
            WorldBossActivityFrame.Register();
            App.game.guiMgr.ShowFrame("WorldBossActivity");
            WorldBossActivityFrame.Instance.Init(acitivtyText);
        }

        /// <summary>
        /// Requires WorldBoss.Instance, which it reads and writes throughout. It also captures
        /// lastColor first, so that Update restores the label's original colour.
        /// </summary>
        public void Init(battle.BossPageResponse dataMsg)
        {
            lastColor = WorldBoss.Instance.timeLabel.color;
            WorldBoss.Instance.staminaNum.text = dataMsg.stamina.ToString();
            WorldBoss.Instance.SetEnterBtn(true);
            // totalStamina is kept for the enter check, and the same value is copied into
            // localUserData.WorldBossStamina.
            totalStamina = dataMsg.stamina;
            //体力
            App.game.localUserData.WorldBossStamina = dataMsg.stamina;

            // Each list's flag is true when that ranking list is empty.
            WorldBoss.Instance.SetTodayTra(dataMsg.ranks.Count > 0 ? false : true);
            WorldBoss.Instance.SetTotalTra(dataMsg.total_ranks.Count > 0 ? false : true);

            //排名
            //今日
            for (int i = 0; i < dataMsg.ranks.Count; i++)
            {
                WorldBoss.Instance.AddTodayRankItem(dataMsg.ranks[i].rank,
                                                         dataMsg.ranks[i].nick_name,
                                                         dataMsg.ranks[i].hurt.ToString(),
                                                         dataMsg.ranks[i].battle_point.ToString(),
                                                         dataMsg.ranks[i].role_id == App.game.localUserData.actorData.serverId ? true:false);
            }

            //最高
            for (int i = 0; i < dataMsg.total_ranks.Count; i++)
            {
                WorldBoss.Instance.AddTotalRankItem(dataMsg.total_ranks[i].rank,
                                                         dataMsg.total_ranks[i].nick_name,
                                                         dataMsg.total_ranks[i].hurt.ToString(),
                                                         dataMsg.total_ranks[i].battle_point.ToString(),
                                                         dataMsg.total_ranks[i].role_id == App.game.localUserData.actorData.serverId ? true:false);
            }

            WorldBoss.Instance.SetTodayOrTotalRankShow(true);

            //自己
            //今日
            if(dataMsg.self != null)
            {
                WorldBoss.Instance.SetMyRank(dataMsg.self.rank, dataMsg.self.nick_name, dataMsg.self.hurt.ToString(),dataMsg.self.battle_point.ToString());
            }
            else
            {
                // Without a self entry the player's row uses rank 9999, the local nickname and
                // zeros, and the total ranking below does the same.
                WorldBoss.Instance.SetMyRank(9999, App.game.localUserData.Nickname, "0","0");
            }

            //最高
            if(dataMsg.total_self != null)
            {
                WorldBoss.Instance.SetMyTotalRank(dataMsg.total_self.rank, dataMsg.total_self.nick_name, dataMsg.total_self.hurt.ToString(), dataMsg.total_self.battle_point.ToString());
            }
            else
            {
                WorldBoss.Instance.SetMyTotalRank(9999, App.game.localUserData.Nickname, "0", "0");
            }


            //开放文本提示
            if (dataMsg.time == -1)
            {
                // time -1 sets isOver: the title shows 21000123 and the timer label shows text
                // 21000125 instead of a countdown.
                canPlay = false;
                isOver = true;
                WorldBoss.Instance.titleLabel.text = App.game.multiLangMgr.GetText(21000123);
                WorldBoss.Instance.SetTime(App.game.multiLangMgr.GetText(21000125));
            }
            else if (dataMsg.time >= 0)
            {
                // time 0 or more is the wait before opening, and interval_time is the open period
                // after it. For example, time 600 and interval_time 1800 count 600 down, then
                // 1800.
                canPlay = false;
                isNext = true;
                nextTime = dataMsg.time;
                remainTime = dataMsg.interval_time;
                WorldBoss.Instance.titleLabel.text = App.game.multiLangMgr.GetText(21000123);
            }
            else if(dataMsg.time < -1)
            {
                // time below -1 means already open, with -time remaining. For example, -900 gives
                // remainTime 900 and title 21000124.
                canPlay = true;
                remainTime = -dataMsg.time;
                WorldBoss.Instance.titleLabel.text = App.game.multiLangMgr.GetText(21000124);
            }


            //活动信息

            JSONObject jsonData = JSONObject.Parse(MsgActivities.getJasonAryByType(21, 0));
            Debuger.LogError(jsonData);
            // The activity config of type 21 supplies the show items, the stamina cost and the
            // description text.
            JSONArray showArray = jsonData.GetArray("show_items");

            string[] imgNameList = new string[3];
            for (int i = 0; i < showArray.Length; i++)
            {
                // Each show item is itself an array parsed from its text. Element 0 is the award
                // type, and element 1 is the id used for goods, treasure and equipment icons.
                JSONArray temArray = JSONArray.Parse(showArray[i].ToString());
                string imgName = string.Empty;

                switch (System.Int32.Parse(temArray[0].Str))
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
                        s_item_info.s_item_info_data goodsData = s_item_info.GetDataById(System.Int32.Parse(temArray[1].Str));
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
                        imgName = CommonTools.GetPackageResIconName(17, System.Int32.Parse(temArray[1].Str));
                        break;
                    case enum_award.enum_award_equip:
                        s_item_info.s_item_info_data equipData = s_item_info.GetDataById(System.Int32.Parse(temArray[1].Str));
                        imgName = equipData.icon;
                        break;

                }

                // Slots fill in order, so with fewer than three show items the remaining names
                // stay null when passed to SetShowItems.
                imgNameList[i] = imgName;

            }


            WorldBoss.Instance.SetShowItems(imgNameList[0], imgNameList[1], imgNameList[2]);
            WorldBoss.Instance.SetCostNum(jsonData.GetArray("stamina")[0].Str);
            // Element 0 of "stamina" is both the displayed cost and needStamina, which
            // WorldBoss_Enter compares against totalStamina.
            needStamina = System.Int32.Parse(jsonData.GetArray("stamina")[0].Str);
            acitivtyText = jsonData.GetString("describe");

        }

    }

}
