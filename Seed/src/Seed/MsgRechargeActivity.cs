/*
 * Sends the gift activity requests and builds the activity screens from the replies. Each Send
 * starts the connecting overlay, and its Response closes it. ResponseActivityShow first sets up
 * ActivityFrame and its titles. It then either refreshes existing reward rows or builds new ones
 * from the reward list, based on ActivityListFrame.activityType. For the LEVEL type it swaps in
 * ActivityLevelRankFrame and calls RequestRankingRoleLevel, whose reply fills in the rank rows.
 * The banner and button click replies only call ActivityFrame.Instance.UpdateUI, so they rely on
 * ActivityFrame.Instance being set.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Recharge promotion handlers; the activity type shown comes from
    /// ActivityListFrame.activityType, not from the reply.
    /// </summary>
    class MsgRechargeActivity
    {
        //充值活动系统（23.26）
        public MsgRechargeActivity()
        {

        }

        #region 获取活动内容和界面显示

        //显示活动（23.26）
        static public void SendActivityShow(gift.ActivitySubject data)
        {
            // This overlay stays up until ResponseActivityShow calls EndConnect.
            ConnectingFrame.StartConnect();
            gift.ActivityShow msg = new gift.ActivityShow();
            // A null subject leaves the field unset in the request.
            if (data != null)
            {
                msg.subject = data;
            }

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Gift, (byte)gift.ActivityMsg.SHOW), sendBuf);
            App.game.netMgr.SendMsg(nm);

            Debuger.Log("SendActivityShow");
        }
        static public void ResponseActivityShow(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            gift.ActivityShowResponse response = SysUtil.DeserializeProtobuf<gift.ActivityShowResponse>(msg.Value);

            // The list frame is hidden while the detail is shown, and only if it was created.
            if (ActivityListFrame.Instance != null)
            {
                ActivityListFrame.Instance.showFrame(false);
            }
            // Register before initTitle below, since that call needs ActivityFrame.Instance.
            if (ActivityFrame.Instance == null)
            {
                ActivityFrame.Register();
            }

            //初始化主标题和活动副标题
            System.DateTime startTT = TimeMgr.FormatStamp(response.start_time);
            // The start and end stamps are converted before the title is formatted. Year, month,
            // day and hour of the start come first, then the same four parts of the end, in the
            // order the Activity_Time_Quantum text expects.
            System.DateTime endTT = TimeMgr.FormatStamp(response.end_time);
            string title = App.game.multiLangMgr.GetText("Activity_Time_Quantum", 
                startTT.Year.ToString(), startTT.Month.ToString(),startTT.Day.ToString(), startTT.Hour.ToString(),
                endTT.Year.ToString(), endTT.Month.ToString(),endTT.Day.ToString(), endTT.Hour.ToString());

            string subTitle = response.describe;

            // The banner is treated as first-time only when the server marks its button VIEW.
            bool isFrist = (response.banner_button == gift.ActivityButton.VIEW) ? true : false;
            ActivityFrame.Instance.initTitle(title,subTitle,isFrist);

            // This is a static read from the list frame, so it must already hold the right type
            // when this reply arrives.
            gift.ActivityType act_type = ActivityListFrame.activityType;

            //邮件快速领奖或服务器主动推送
            if (ActivityFrame.isUpdate)
            {
                // In update mode the rows already exist. resetGift matches each row by its
                // position i, so the rewards must come back in the same order as when the rows
                // were built. The per-type switch, ShowFrame and setRemainTime are all skipped
                // here.
                for (int i = 0; i < response.rewards.Count; i++)
                {
                    gift.ActivityShowResponse.RewardInfo data = response.rewards[i];
                    int id = data.id;
                    string content = data.describe;

                    // The button is checked against five states. At most one flag is true, and a
                    // button value matching none of them leaves all five false.
                    bool isGo = (data.button == gift.ActivityButton.GO) ? true : false;
                    bool isReceive = (data.button == gift.ActivityButton.RECEIVE) ? true : false;
                    bool isAlready = (data.button == gift.ActivityButton.ALREADY) ? true : false;
                    bool isHalf = (data.button == gift.ActivityButton.HALF) ? true : false;
                    bool isNot = (data.button == gift.ActivityButton.NOT) ? true : false;
                    
                    // data.number is passed as the total, the same value that tolNum carries in
                    // the build path.
                    ActivityFrame.Instance.resetGift(i, isGo, isReceive, isAlready,isHalf ,isNot, data.number);
                }
            }
            else
            {
                // 新手排行榜类型和新手大礼包类型的按钮界面显示不一样
                switch (act_type)
                {
                    // LEVEL and NEW_GIFT swap ActivityFrame for their own frames and return early,
                    // so the reward list below is never built for them.
                    case gift.ActivityType.LEVEL:
                        ActivityFrame.UnRegister();
                        ActivityLevelRankFrame.Register();
                        // The rank list arrives later in ResponseRankingRoleLevel; setInfo is
                        // called right after Register, without waiting for it.
                        RequestRankingRoleLevel();
                        ActivityLevelRankFrame.Instance.setInfo(subTitle,title);
                        ActivityLevelRankFrame.Instance.setRemainTime(response.end_time);
                        return;

                    case gift.ActivityType.NEW_GIFT:
                        ActivityFrame.UnRegister();
                        NewPackageFrame.Register();
                        NewPackageFrame.Instance.setRewardInfo();
                        NewPackageFrame.Instance.setButtonValue(response.banner_button);
                        return;
                }

                // Only the default path gets here, so the Activity frame is shown before any
                // reward rows are added to it.
                App.game.guiMgr.ShowFrame("Activity", false);

                ActivityFrame.Instance.setRemainTime(response.end_time);

                for (int i = 0; i < response.rewards.Count; i++)
                {
                    gift.ActivityShowResponse.RewardInfo data = response.rewards[i];
                    int id = data.id;
                    string content = data.describe;

                    bool isGo = (data.button == gift.ActivityButton.GO) ? true : false;
                    bool isReceive = (data.button == gift.ActivityButton.RECEIVE) ? true : false;
                    bool isAlready = (data.button == gift.ActivityButton.ALREADY) ? true : false;
                    bool isHalf = (data.button == gift.ActivityButton.HALF) ? true : false;
                    bool isNot = (data.button == gift.ActivityButton.NOT) ? true : false;

                    
                    // button_number and button_number_2 are read for every row, but only the AI
                    // and week recharge cases pass them on.
                    int desNum1 = data.button_number;
                    int desNum2 = data.button_number_2;
                    int tolNum = data.number;

                    

                    //根据活动类型 添加信息 
                    switch (act_type)
                    {
                        case gift.ActivityType.AI:
                            // AI rows show progress as desNum1 out of tolNum and carry the reward
                            // id as a string.
                            ActivityFrame.Instance.addGift(isGo, isReceive, isAlready, isHalf, isNot, content, desNum1, tolNum, id.ToString());
                            break;

                        case gift.ActivityType.WEEK_DAY_RMB:
                            // Week recharge rows carry the paid amount and the amount still
                            // needed, for example 30 and 70 giving "yichong30haixu70".
                            string weekDes = "yichong" + data.button_number.ToString() + "haixu" + data.button_number_2.ToString();
                            ActivityFrame.Instance.addGift(isGo, isReceive, isAlready, isHalf, isNot, content, desNum1, tolNum, id.ToString(), weekDes);
                            break;

                        // Other types show no progress numbers.
                        default:
                            ActivityFrame.Instance.addGift(isGo, isReceive, isAlready, isHalf, isNot, content, 0, 0);
                            break;
                    }


                    //每三个数值为一组物品
                    int temp = Mathf.FloorToInt(data.reward_packet.Count / 3);
                    for (int j = 0; j < temp; j++)
                    {
                        // Each group of three holds quality, type and number, in that order, at
                        // offsets 0, 1 and 2 from j*3.
                        int qua = data.reward_packet[j * 3];					//物品品质
                        int type = data.reward_packet[j * 3 + 1];				//物品类型
                        int num = data.reward_packet[j * 3 + 2];				//物品数量

                        string qu = CommonTools.GetPackageQualityBg(type, qua);			//获取物品品质背景图 
                        string icon = CommonTools.GetPackageResIconName(qua, type);		//获取物品图标
                        string name = CommonTools.GetPackageResName(qua, type);		    //获取物品名称
                        // The id joins type, quality, reward row i and item index j, so it is
                        // unique within the frame.
                        string id2 = type + "," + qua + "," + i + "," + j;		        //物品ID
                        // Each item is added after addGift for reward row i and before the next
                        // row's addGift.
                        ActivityFrame.Instance.addItemOfGift(qu, icon, name, num, id2); //添加物品到活动礼包中
                    }

                }
            }
            Debuger.Log("ResponseActivityShow");
        } 


        //Banner领取（23.28）
        static public void SendActivityBannerClick(gift.ActivitySubject data)
        {
            ConnectingFrame.StartConnect();
            gift.ActivityBannerClick msg = new gift.ActivityBannerClick();
            // Unlike SendActivityShow, the subject is assigned here without a null check.
            msg.subject = data;

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Gift, (byte)gift.ActivityMsg.BANNER_CLICK), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendActivityBannerClick");
        }
        /// <summary>
        /// The response body is deserialized but never read; the frame refresh is left to UpdateUI.
        /// </summary>
        static public void ResponseActivityBannerClick(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            gift.ActivityBannerClickResponse response = SysUtil.DeserializeProtobuf<gift.ActivityBannerClickResponse>(msg.Value);
            // This relies on ActivityFrame.Instance being set, which ResponseActivityShow does on
            // its default path.
            ActivityFrame.Instance.UpdateUI();
            Debuger.Log("ResponseActivityBannerClick");
        }

        //领取奖励（23.30）
        static public void SendActivityButtonClick(gift.ActivitySubject data,int rewardId)
        {
            ConnectingFrame.StartConnect();
            gift.ActivityButtonClick msg = new gift.ActivityButtonClick();
            msg.subject = data;
            // The reward is named by reward_id together with the activity subject.
            msg.reward_id = rewardId;

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Gift, (byte)gift.ActivityMsg.BUTTON_CLICK), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendActivityButtonClick");
        }
        static public void ResponseActivityButtonClick(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // As with the banner reply, only UpdateUI runs after deserializing.
            gift.ActivityButtonClickResponse response = SysUtil.DeserializeProtobuf<gift.ActivityButtonClickResponse>(msg.Value);
            ActivityFrame.Instance.UpdateUI();
            Debuger.Log("ResponseActivityButtonClick");
        }

        //玩家等级排行（23.47）
        static public void RequestRankingRoleLevel()
        { 
            // This is called from the LEVEL case of ResponseActivityShow after that reply has
            // already ended its overlay, so the overlay comes back until ResponseRankingRoleLevel
            // ends it.
            ConnectingFrame.StartConnect();
            gift.FindRankingRoleLevel msg = new gift.FindRankingRoleLevel();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Gift, (byte)gift.ActivityMsg.RANKING_ROLE_LEVEL), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("RequestRankingRoleLevel");
        }

        static public void ResponseRankingRoleLevel(NetMsg msg)
        {
            Debuger.Log("ResponseRankingRoleLevel");
            // The overlay is closed before the rank rows are built.
            ConnectingFrame.EndConnect();

            gift.FindRankingRoleLevelResponse response = SysUtil.DeserializeProtobuf<gift.FindRankingRoleLevelResponse>(msg.Value);
           
            // If the local player is in the returned list, that row is also used as their own
            // entry.
            bool isRank = false;
            // Rows are added in the order the server sends them. The player's own row is added to
            // the list as well as set as the self entry.
            for (int i = 0; i < response.infos.Count; i++)
            {
                ranking.RankingInfo data = response.infos[i];
                int rank = data.rank;
                string name = data.name;
                // The level shown is taken from value1 of the ranking info.
                int level = data.value1;

                ActivityLevelRankFrame.Instance.addRankItem(rank, name, level);

                // Rows are matched to the player by comparing the server id with
                // localUserData.UserID. Once a match is found, isRank stays true for the rest of
                // the loop.
                if (data.id == App.game.localUserData.UserID)
                {
                    isRank = true;
                    // An empty head string marks a player who is on the list, in contrast to the
                    // bangwai marker used below.
                    ActivityLevelRankFrame.Instance.setSelfRankItem(rank, name, level, string.Empty);
                }
            }

            //若玩家未入榜
            if (!isRank)
            {
                // Players not on the list are shown with rank 1000 and the "bangwai" marker in
                // place of a real rank.
                int rank = 1000;
                // Off the list, the name and level come from local user data, since no server row
                // exists for the player.
                string name = App.game.localUserData.Nickname;
                int level = App.game.localUserData.Level;
                string head = "bangwai";

                ActivityLevelRankFrame.Instance.setSelfRankItem(rank, name, level, head);
            }
 
        }

        #endregion
    }
}
