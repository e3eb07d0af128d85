/*
 * Sends the client's profile-package requests and applies the server's replies to the local
 * player's data and to the open UI frames. Each Send method fills a protobuf request, serialises
 * it with SysUtil and sends it as a NetMsg whose id joins a package with a sub-id. Each Response
 * method takes a received NetMsg, deserialises the matching response, writes fields into
 * App.game.localUserData and then opens or refreshes frames. Most request/response pairs bracket
 * the exchange with ConnectingFrame.StartConnect and EndConnect. The static
 * findProfileReportCondition carries a display mode from a find-report request to its reply, and
 * ResponseSync applies one pushed change at a time before notifying the callbacks in syncLabList.
 */
using UnityEngine;
using shared;
using profile;
using System.Collections.Generic;
using System;

namespace Seed
{
    internal class MsgProfile
    {
    	        /// <summary>
    	        /// Public static flag, initially true, that SendGetUserInfo sets back to true
    	        /// before each user-info request; no method in this class reads it.
    	        /// </summary>
    	        public  static bool SendStatistic = true ;
        // 请求角色信息
        public static void SendProfileInfo(long netId=-1)
        {
        	// Opens the connecting state that ResponseProfileInfo closes with
        	// ConnectingFrame.EndConnect, so the two calls have to stay paired.
        	ConnectingFrame.StartConnect(string.Empty);
            var data = new profile.ProfileInfo();
            // role_id is left unset both for the default -1 and for the local user's own id, so
            // those two calls send the same empty request. For example, SendProfileInfo() and
            // SendProfileInfo(localUserID) send identical messages, while SendProfileInfo(42)
            // sends role_id 42.
            if (netId != -1 && netId != App.game.localUserData.UserID)
            {
                data.role_id = netId;
            }
            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);

            // MsgIdSplice joins the Profile package with sub-id 0. Each request in this class uses
            // a different Profile sub-id (0, 2, 4, 6, 9, 11, 13, 15, 17, 19). SendFeedback is the
            // exception and uses the GM package.
            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.Profile, 0), buff);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendProfileInfo " + netId);
        }

		/// <summary>
		/// Holds the condition passed to the latest SendFindProfileReport so that
		/// ResponseFindProfileReport can choose where to show the result. It is one shared value,
		/// so if two requests with different conditions are outstanding, both replies are handled
		/// with the later condition.
		/// </summary>
		private static int findProfileReportCondition;

        //发送查找玩家资料
        public static void SendFindProfileReport(long roleId, int condition = 0)
        {
        	ConnectingFrame.StartConnect(string.Empty);
            profile.FindProfileReport data = new profile.FindProfileReport();
            data.target_id = roleId;
			// The condition is kept only on the client and is never written into the request
			// message.
			findProfileReportCondition = condition;
            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);
            NetMsg msg = new NetMsg( (int)SysUtil.MsgIdSplice(Packages.Profile, 15), buff);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindProfileReport");
        }

        public static void ResponseFindProfileReport(NetMsg msg)
        {
        	// Closes the connecting state that SendFindProfileReport opened. This happens before
        	// any condition check, so it runs even when the condition matches no branch.
        	ConnectingFrame.EndConnect();
            profile.FindProfileReportResponse data = SysUtil.DeserializeProtobuf<profile.FindProfileReportResponse>(msg.Value);
			// Condition 0 opens a private chat from the returned data. Condition 1 shows a role
			// tip. Any other value ends the connecting state and logs, and nothing is shown.
			if (findProfileReportCondition == 0)
			{
				ChatFrame.ShowPrivateChatByNetData(data);
			}

			else if(findProfileReportCondition == 1)
			{
				// The two frames are checked independently. If both ChatFrame and
				// CounterpartRoomFrame are open, each one shows the same role tip.
				if (ChatFrame.Instance != null)
				{
					ChatFrame.Instance.ShowRoleTip(data);
				}

				if (CounterpartRoomFrame.Instance != null)
				{
					CounterpartRoomFrame.Instance.ShowRoleTip(data);
				}
			}
            Debuger.Log("ResponseFindProfileReport");
        }

        public static void ResponseProfileInfo(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            profile.ProfileInfoResponse data = SysUtil.DeserializeProtobuf<profile.ProfileInfoResponse>(msg.Value);

            // If ProfileFrame is already open, it is only re-initialised. Otherwise it is
            // registered and shown first, because ProfileFrame.Instance is dereferenced right
            // after ShowFrame and is expected to exist by then.
            if (ProfileFrame.Instance != null)
            {
                ProfileFrame.Instance.initProfile( data );
            }
            else
            {
                ProfileFrame.Register();
                App.game.guiMgr.ShowFrame("Profile");
                ProfileFrame.Instance.initProfile(data);
            }

            Debuger.Log("ResponseProfileInfo " + data.friend_relation_level);
        }

        // 获取耐力
        public static void SendGetStamina()
        {
            // This request does not call StartConnect, and its response does not call EndConnect,
            // so it runs without the connecting state.
            var data = new profile.GetStamina();
            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);

            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.Profile, 2), buff);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendGetStamina");
        }

        public static void ResponseGetStamina(NetMsg msg)
        {
            profile.GetStaminaResponse data = SysUtil.DeserializeProtobuf<profile.GetStaminaResponse>(msg.Value);
            // The stamina value and the recover time are stored only while MainPlayerInfoFrame is
            // open. When that frame is closed, the reply is only logged and localUserData.Stamina
            // keeps its previous value.
            if (MainPlayerInfoFrame.Instance != null)
            {
                MainPlayerInfoFrame.Instance.setStamina(data.stamina);
                // recover_time is cast to float before it is stored on the frame.
                MainPlayerInfoFrame.Instance.recoverTime = (float)data.recover_time;
                App.game.localUserData.Stamina = data.stamina;
            }
            Debuger.Log("ResponseGetStamina: " + data.stamina + " , " + data.recover_time);
        }

        //发送查看购买耐力
        public static void SendFindStaminaBuy(bool needtip = true)
        {
            // With needtip true, when BagMgr reports that stamina tips are needed, the tips frame
            // is shown instead and nothing is sent. Passing false skips this check and always
            // sends the query.
            if (needtip && BagMgr.Instance.IsNeedStaminaTips())
            {
                StaminaTipsFrame.Register(true);
                return;
            }

            // StartConnect comes after the early return, so the connecting state opens only when a
            // request actually goes out.
            ConnectingFrame.StartConnect(string.Empty);
            profile.FindStaminaBuy data = new profile.FindStaminaBuy();
            
            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);
            NetMsg msg = new NetMsg( (int)SysUtil.MsgIdSplice(Packages.Profile,17), buff);
            App.game.netMgr.SendMsg(msg);
        }


        public static void ResponseFindStaminaBuy(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            profile.FindStaminaBuyResponse data = SysUtil.DeserializeProtobuf<profile.FindStaminaBuyResponse>(msg.Value);

            // The buy frame is registered and shown before Init, so StaminaBuyFrame.Instance
            // exists when the purchasable count is handed to it.
            StaminaBuyFrame.Register();
            App.game.guiMgr.ShowFrame("StaminaBuy");

            StaminaBuyFrame.Instance.Init(data.number);
        }

        //发送购买耐力
        public static void SendStaminaBuy()
        {
            ConnectingFrame.StartConnect(string.Empty);
            profile.StaminaBuy data = new profile.StaminaBuy();

            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);
            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.Profile,19), buff);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseStaminaBuy(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            profile.StaminaBuyResponse data = SysUtil.DeserializeProtobuf<profile.StaminaBuyResponse>(msg.Value);
            // A false state leaves the buy frame open. In both outcomes the PVE room's strength
            // bar is redrawn from localUserData.Stamina, which this reply does not change, so the
            // bar shows whatever the last stamina sync stored.
            if (data.state)
            {
                if (StaminaBuyFrame.Instance != null)
                { 
                    StaminaBuyFrame.UnRegister();
                }
            }
            if (SinglePVERoomFrame.Instance != null)
            {
                SinglePVERoomFrame.Instance.setStrengthBar(App.game.localUserData.Stamina);
            }
        }

        // 获取用户资源数据
        public static void SendGetUserInfo()
        {
        	// Reset before every user-info request, with no dependence on the reply.
        	SendStatistic = true ;
            var data = new profile.GetUserInfo();
            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);

            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.Profile, 4), buff);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendGetUserInfo");
        }

        public static void ResponseGetUserInfo(NetMsg msg)
        {
            // Overwrites the local player's totals from one snapshot. Unlike the change-tracking
            // in ResponseSync, no change* deltas are set, so no obtain tips follow from this
            // refresh.
            profile.GetUserInfoResponse data = SysUtil.DeserializeProtobuf<profile.GetUserInfoResponse>(msg.Value);
           
            App.game.localUserData.Coin = data.coin;
            App.game.localUserData.Level = data.level;
            App.game.localUserData.Exp = data.exp;
            // The experience cap is looked up in s_exp_info by the new level, so ExpMax always
            // matches data.level rather than the level held before this reply.
            App.game.localUserData.ExpMax = s_exp_info.GetDataById(data.level).exp;

            App.game.localUserData.Diaminds_Blue = data.diamonds_blue;
            App.game.localUserData.Diaminds_Red = data.diamonds_red;
            App.game.localUserData.Honor = data.honor;
            App.game.localUserData.Essence = data.essence;
            App.game.localUserData.Vip = data.vip_level;
            App.game.localUserData.CombatPower = data.combat_power;
            App.game.localUserData.PetCombatPower = data.pet_combat;

            App.game.localUserData.Denounce = data.denounce;
            App.game.localUserData.PetSoul = (int)data.pet_soul;
            App.game.localUserData.WordsSoul = data.words_soul;
            App.game.localUserData.CrossExperience =(int)data.cross_experience;
            App.game.localUserData.MedicineNum = data.potion_number;
            App.game.localUserData.MedicineRecover = data.potion_escape_time;
            App.game.localUserData.MedicineAutoPurchase = data.potion_auto_diamond;

            // Stamps the current ticks next to MedicineRecover, so the received potion timer has a
            // known start point.
            App.game.localUserData.MedicineRecoverStamp = SysUtil.NowTicks();
            App.game.localUserData.Crystal = (int)data.spar;

            App.game.localUserData.MyGuildId = (int)data.group_id;

			// The wing level is copied only after guide 1 is in ComplatedGuide. Before that,
			// wingLv keeps its earlier value.
			if (App.game.guideMgr.ComplatedGuide.ContainsKey( 1 ))
			{
				App.game.localUserData.wingLv = data.wing_id ;
			}

            // Both collections are emptied first, so refilling them cannot leave entries from an
            // earlier reply.
            App.game.localUserData.owePetId.Clear();
            App.game.localUserData.gildData.Clear();
            // A full list of six entries is written by each entry's position_type. A shorter or
            // longer list first resets keys 1 to 6 to zero and then writes what was sent. For
            // example, entries for positions 2 and 5 at level 3 give {1:0, 2:3, 3:0, 4:0, 5:3,
            // 6:0}.
            if (data.gild_list.Count == 6)
            {
                for (int i = 0; i < data.gild_list.Count; i++)
                {
                    App.game.localUserData.gildData[(int)data.gild_list[i].position_type] = data.gild_list[i].level;
                }
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    App.game.localUserData.gildData[i + 1] = 0;
                }
                for (int i = 0; i < data.gild_list.Count; i++)
                {
                    App.game.localUserData.gildData[(int)data.gild_list[i].position_type] = data.gild_list[i].level;
                }
            }

            for (int i = 0; i < data.pets.Count; i++)
            {
                App.game.localUserData.owePetId.Add(data.pets[i]);
            }

			// Only resource ids 20 and 21 are copied here. Every other id in the list is ignored
			// by this method.
			foreach (var resource in data.resource)
			{
				switch(resource.id)
				{
				case 20:
					App.game.localUserData.omniSpirit = (int)resource.value;
					break;
				case 21:
					App.game.localUserData.omniFragment = (int)resource.value;
					break;
				}
			}

            // Called only after every field above is set, so the platform hooks see the refreshed
            // level and combat power.
            PlatformHelper.EnterServer();

            PlatformStatistics.GainCombatPower(App.game.localUserData.CombatPower);
        }

        /// <summary>
        /// 同步数据
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseSync(NetMsg msg)
        {
            // Each Sync message carries a single change. data.type chooses which field is updated,
            // data.value is usually the new total, and data.from is the source used to decide
            // whether a tip is shown.
            profile.Sync data = SysUtil.DeserializeProtobuf<profile.Sync>(msg.Value);
            // Set by any case that wants the shared obtain-props tip. It is acted on once after
            // the switch, so a message registers that tip at most once.
            bool showTip = false;

            switch (data.type)
            {

            case profile.Sync.SyncType.SYNC_TYPE_NOTICE:
                // Unknown resource ids return null and produce no tip. Otherwise the localised
                // name is inserted into text 8000315.
                var notice = s_jingling_info.GetDataById(data.resource_id);
                if(notice != null)
                {
                    ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(8000315, App.game.multiLangMgr.GetText(notice.name)));
                }
                break;
            case profile.Sync.SyncType.SYNC_TYPE_RESOURCE:
            {
                // Every resource change is forwarded to SyncResourceLogic. Ids 20, 21 and 23 are
                // also mirrored into localUserData fields, and other ids are only forwarded.
                SyncResourceLogic.Instance.Sync(data.resource_id,data.value,data.change,data.from);
				switch(data.resource_id)
				{
				case 20:
					App.game.localUserData.omniSpirit = (int)data.value;
					break;
				case 21:
					App.game.localUserData.omniFragment = (int)data.value;
					break;
                case 23:
                    App.game.localUserData.WorldBossStamina = (int)data.value;
                    break;
				}

                // A positive change queues its own TipData, with the change as value and the new
                // total as count, and registers tips immediately. This is separate from the
                // showTip path, so zero or negative changes show nothing.
                if (data.change > 0)
                {
                    ObtainTipsFrame.AddTipData(new TipData()
                    {
                        itemid = data.resource_id,
                        type = 17,
                        value = data.change,
                        count = (int)data.value,
                        desc = string.Empty,
                    });

                    ObtainTipsFrame.RegisterTips();
                }
            }
            break;
            case profile.Sync.SyncType.SYNC_TYPE_LEVEL:
                // Level is stored before Levelup and TaskMgr run, so both see the new level.
                // ExpMax is then reloaded from s_exp_info for that level.
                App.game.localUserData.Level = (int)data.value;
                Levelup();
                if (TaskMgr.Instance != null)
                {
                    TaskMgr.Instance.UpdateLevelup(App.game.localUserData.Level);
                }
                App.game.localUserData.ExpMax = s_exp_info.GetDataById((int)data.value).exp;

                // 玩家升级动画
                if (App.game.sceneMgr.State is NpcSceneState)
                { 
                    // The level-up sound plays only in the NPC scene state.
                    App.game.guiMgr.PlayMenuSound("PlayerLevelUp");
                }
				PlatformHelper.SetExtData("levelUp");

				// Only levels 2, 8, 21, 25 and 30 send an LTV mark and a named level event through
				// FoxPlugin. Every other level sends nothing here.
				switch((int)data.value)
				{
					case 2:
						// 发送统计
						FoxPlugin.sendLtv(8579);
						FoxPlugin.sendEvent("Level_2", null, null, (int)data.value);
						break;
					case 8:
						// 发送统计
						FoxPlugin.sendLtv(8581);
						FoxPlugin.sendEvent("Level_8", null, null, (int)data.value);
						break;
					case 21:
						// 发送统计
						FoxPlugin.sendLtv(8582);
						FoxPlugin.sendEvent("Level_21", null, null, (int)data.value);
						break;
					case 25:
						// 发送统计
						FoxPlugin.sendLtv(8583);
						FoxPlugin.sendEvent("Level_25", null, null, (int)data.value);
						break;
					case 30:
						// 发送统计
						FoxPlugin.sendLtv(8584);
						FoxPlugin.sendEvent("Level_30", null, null, (int)data.value);
						break;
					default:
						break;

				}
                break;
            case profile.Sync.SyncType.SYNC_TYPE_EXP:
                // The delta is computed against the stored Exp before it is overwritten. It is
                // recorded only for an increase from a source other than TASK_SUBMIT or
                // ROLE_LEVELUP. For example, Exp 100 with value 150 from another source gives
                // changeExp 50 and a tip. The same value from TASK_SUBMIT, or any drop, gives
                // changeExp 0.
                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && (int)data.value - App.game.localUserData.Exp > 0)
                {
                    showTip = true;
                    App.game.localUserData.changeExp = (int)data.value - App.game.localUserData.Exp;
                }
                else
                {
                    App.game.localUserData.changeExp = 0;
                }
                // The total is overwritten only after the delta is taken. Reversing these two
                // steps would always yield a zero delta.
                App.game.localUserData.Exp = (int)data.value;
                break;
            case profile.Sync.SyncType.SYNC_TYPE_GOLD:

                // Gold follows the same rule as experience, and a GIFT_GOLDDRAW source also gets
                // no tip.
                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && data.from != SyncSource.GIFT_GOLDDRAW && data.value - App.game.localUserData.Coin > 0)
                {
                    showTip = true;
                    App.game.localUserData.changeCoin = data.value - App.game.localUserData.Coin;
                }
                else
                {
                    App.game.localUserData.changeCoin = 0;
                }
                App.game.localUserData.Coin = data.value;
                // A total of zero or below sends a placement event to the platform helper.
                if (App.game.localUserData.Coin <= 0)
                {
                    // 发送统计
                    PlatformHelper.SendTJPlacement("Insufficient Currency");
                }
                break;
            case profile.Sync.SyncType.SYNC_TYPE_DIAMONDS_RED:

                // Red diamonds are stored with no delta and no tip.
                App.game.localUserData.Diaminds_Red = data.value;
                break;
            case profile.Sync.SyncType.SYNC_TYPE_DIAMONDS_BLUE:

                // Blue diamonds also skip PAYMENT_DIAMOND sources. Gains from the three
                // privilege-card sources show their own localised string tip with the gained
                // amount, and only other sources set showTip.
                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && data.from != SyncSource.PAYMENT_DIAMOND && data.value - App.game.localUserData.Diaminds_Blue > 0)
                {
                    App.game.localUserData.changeDiaminds_Blue = data.value - App.game.localUserData.Diaminds_Blue;
                    if (data.from == SyncSource.GIFT_PRIVILEGECARD_1)
                    {
                        string str1 = App.game.multiLangMgr.GetText("hint_privileged_card_award0", App.game.localUserData.changeDiaminds_Blue.ToString());
                        ObtainTipsFrame.AddStringTip(str1);
                    }
                    else if (data.from == SyncSource.GIFT_PRIVILEGECARD_2)
                    {
                        string str2 = App.game.multiLangMgr.GetText("hint_privileged_card_award1", App.game.localUserData.changeDiaminds_Blue.ToString());
                        ObtainTipsFrame.AddStringTip(str2);
                    }
                    else if (data.from == SyncSource.GIFT_PRIVILEGECARD_3)
                    {
                        string str3 = App.game.multiLangMgr.GetText("hint_privileged_card_award2", App.game.localUserData.changeDiaminds_Blue.ToString());
                        ObtainTipsFrame.AddStringTip(str3);
                    }
                    else
                    {
                        showTip = true;
                    }
                    // 更新世界BOSS仙玉
                    if (WorldBossFrame.Instance != null)
                    {
                        // Both frame refreshes are inside the increase branch, so a drop or an
                        // excluded source leaves these frames showing the older number.
                        WorldBoss.Instance.staminaNum.text = data.value.ToString();
                    }
                    if (BossTeamFrame.Instance != null)
                    {
                        BossTeamFrame.Instance.setStrengthBar((int)data.value);
                    }
                }
                else
                {
                    App.game.localUserData.changeDiaminds_Blue = 0;
                }
                App.game.localUserData.Diaminds_Blue = data.value;
                // As with gold, a blue-diamond total of zero or below sends a placement event.
                if (App.game.localUserData.Diaminds_Blue <= 0)
                {
                    // 发送统计
                    PlatformHelper.SendTJPlacement("Out of Gold");
                }
                break;
            case profile.Sync.SyncType.SYNC_TYPE_HONOR:

                // Honor is stored with no delta and no tip.
                App.game.localUserData.Honor = (int)data.value;
                break;
            case profile.Sync.SyncType.SYNC_TYPE_ESSENCE:

                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && (int)data.value - App.game.localUserData.Essence > 0)
                {
                    showTip = true;
                    App.game.localUserData.changeEssence = (int)data.value - App.game.localUserData.Essence;
                }
                else
                {
                    App.game.localUserData.changeEssence = 0;
                }
                App.game.localUserData.Essence = (int)data.value;
                break;
            case profile.Sync.SyncType.SYNC_TYPE_DENOUNCE:

                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && (int)data.value - App.game.localUserData.Denounce > 0)
                {
                    showTip = true;
                    // Unlike the sibling cases, the recorded change is the server's change field.
                    // The condition still compares the new value with the stored total.
                    App.game.localUserData.changeDenounce = data.change;
                }
                else
                {
                    App.game.localUserData.changeDenounce = 0;
                }
                App.game.localUserData.Denounce = (int)data.value;
                break;
            case profile.Sync.SyncType.SYNC_TYPE_PET_SOUL:

                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && (int)data.value - App.game.localUserData.PetSoul > 0)
                {
                    showTip = true;
                    App.game.localUserData.changePetSoul = ((int)data.value - App.game.localUserData.PetSoul);
                }
                else
                {
                    App.game.localUserData.changePetSoul = 0;
                }
                App.game.localUserData.PetSoul = (int)data.value;
                break;
            case profile.Sync.SyncType.SYNC_TYPE_WORDS_SOUL:

                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && (int)data.value - App.game.localUserData.WordsSoul > 0)
                {
                    showTip = true;
                    App.game.localUserData.changeWordsSoul = ((int)data.value - App.game.localUserData.WordsSoul);
                }
                else
                {
                    App.game.localUserData.changeWordsSoul = 0;
                }
                App.game.localUserData.WordsSoul = (int)data.value;
                break;
            case profile.Sync.SyncType.SYNC_TYPE_CROSS_EXPERIENCE:

                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && (int)data.value - App.game.localUserData.CrossExperience > 0)
                {
                    showTip = true;
                    App.game.localUserData.changeCrossExperience = ((int)data.value - App.game.localUserData.CrossExperience);
                }
                else
                {
                    App.game.localUserData.changeCrossExperience = 0;
                }
                App.game.localUserData.CrossExperience = (int)data.value;
                break;
            case profile.Sync.SyncType.SYNC_TYPE_STAMINA:
                if (data.from != SyncSource.TASK_SUBMIT && data.from != SyncSource.ROLE_LEVELUP && (int)data.value - App.game.localUserData.Stamina > 0)
                {
                    showTip = true;
                    App.game.localUserData.changeStamina = ((int)data.value - App.game.localUserData.Stamina);

                }
                else
                {
                    App.game.localUserData.changeStamina = 0;

                }
                App.game.localUserData.Stamina = (int)data.value;
                if (App.game.localUserData.Stamina <= 0)
                {
                    // 发送统计
                    PlatformHelper.SendTJPlacement("Out of Energy");
                }
                break;
            case profile.Sync.SyncType.SYNC_TYPE_COMBAT:
                // Here data.value is added to CombatPower as a delta rather than assigned. For
                // example, a stored power of 1000 and a value of 50 give 1050, and the tip shows
                // 1000 to 1050.
                int oldPower = App.game.localUserData.CombatPower;
                App.game.localUserData.CombatPower += (int)data.value;

                PlatformStatistics.GainCombatPower(App.game.localUserData.CombatPower);

                // The power tip is skipped during battle scenes and while PetDefendFrame is open.
                // Otherwise FightTipFrame is created if needed, and the same tip and header are
                // applied in both branches.
                if (!(App.game.sceneMgr.State is BattleSceneState) && PetDefendFrame.Instance == null)
                {
                    if (FightTipFrame.Instance == null)
                    {
                        FightTipFrame.Register(false);
                        App.game.guiMgr.ShowFrame("FightTip");
                        FightTipFrame.Instance.ShowTip(oldPower, App.game.localUserData.CombatPower);
                        FightTipFrame.Instance.SetHead(FightTipFrame.em_head_type.PERSONAL_POWER);
                    }
                    else
                    {
                        FightTipFrame.Instance.ShowTip(oldPower, App.game.localUserData.CombatPower);
                        FightTipFrame.Instance.SetHead(FightTipFrame.em_head_type.PERSONAL_POWER);
                    }
                }
                break;
            case profile.Sync.SyncType.SYNC_TYPE_PET_COMBAT:
                // Pet power is updated only when change is non-zero, and value is added as a
                // delta, as for player combat. The tip is skipped in battle and while PetFrame is
                // open.
                if (data.change != 0)
                {
                    int petOldPower = App.game.localUserData.PetCombatPower;
                    App.game.localUserData.PetCombatPower += (int)data.value;

                     if (!(App.game.sceneMgr.State is BattleSceneState) && PetFrame.Instance == null)
                    {
                        if (FightTipFrame.Instance == null)
                        {
                            FightTipFrame.Register(false);
                            App.game.guiMgr.ShowFrame("FightTip");
                            FightTipFrame.Instance.ShowTip(petOldPower, App.game.localUserData.PetCombatPower);
                            FightTipFrame.Instance.SetHead(FightTipFrame.em_head_type.PET_POWER);
                        }
                        else
                        {
                            FightTipFrame.Instance.ShowTip(petOldPower, App.game.localUserData.PetCombatPower);
                            FightTipFrame.Instance.SetHead(FightTipFrame.em_head_type.PET_POWER);
                        }
                    }
                }
                break;
            case profile.Sync.SyncType.SYNC_TYPE_SPAR:
                // Spar excludes only TASK_SUBMIT. A ROLE_LEVELUP gain still shows a tip here.
                if (data.from != SyncSource.TASK_SUBMIT && (int)data.value - App.game.localUserData.Crystal > 0)
                {
                    showTip = true;
                    App.game.localUserData.changeCrystal = ((int)data.value - App.game.localUserData.Crystal);
                }
                else
                {
                    App.game.localUserData.changeCrystal = 0;
                }
                App.game.localUserData.Crystal = (int)data.value;
                break;
			default:
				break;
            }

            if (showTip)
            {
                ObtainTipsFrame.RetisterProps();
            }

			// Every registered callback is invoked after localUserData has been updated, so
			// callbacks read the new totals. The resource id is passed only for resource syncs and
			// is 0 for all other types.
			for(int i = 0;i <  App.game.localUserData.syncLabList.Count;i++)
			{
				int resource_id = 0;
				if (data.type == profile.Sync.SyncType.SYNC_TYPE_RESOURCE) {
					resource_id = data.resource_id;
				}
				App.game.localUserData.syncLabList[i]( data.type,resource_id);
			}

            Debuger.Log("ResponseSync : " + data.type);
            
        }

        /// <summary>
        /// 发送意见反馈
        /// </summary>
        /// <param name="type"></param>
        /// <param name="content"></param>
        public static void SendFeedback(int type,string content)
        {
            ConnectingFrame.StartConnect(string.Empty);
            shared.Feedback data = new shared.Feedback();
            // The caller's zero-based type is shifted up by one to get the enum value. For
            // example, type 0 becomes FeedbackType value 1.
            data.type = (shared.Feedback.FeedbackType)(type + 1);
            data.content = content;

            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);
            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.GM, 0), buff);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFeedback");
        }

        public static void ResponseFeedback(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // Uses FeedbackFrame.Instance directly, so the feedback frame is expected to still be
            // open when the reply arrives.
            FeedbackFrame.Instance.Reset();

            CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText("appreciate_feedback"), string.Empty, null);
            Debuger.Log("ResponseFeedback");
        }

        /// <summary>
        /// Sets the level-up flag and checks for strengthenable equipment. In the NPC scene it also
        /// re-runs the scene's level-up setup and reloads the city portals.
        /// </summary>
        static void Levelup()
        {
            App.game.localUserData.levelupFlag = true;
            EquipMgr.HaveCanStrengthEquip();
			if (App.game.sceneMgr.State is NpcSceneState)
			{
				NpcSceneState.InitLevelup();
				(App.game.sceneMgr.State as NpcSceneState).ReloadCityProtal();
			}
        }

        /// <summary>
        /// 菜单状态
        /// </summary>
        public static void SendMenuInfo()
        {
            // dynamic menu
            if (!App.game.guideMgr.isProcessing)
            {
                // Frames are disabled only when no guide is running. ResponseMenuInfo re-enables
                // them under the same condition, so the pair must stay symmetric.
                App.game.guiMgr.EnableALlFrames(false);
            }
            var data = new profile.MenuInfo();

            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);

            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.Profile, 6), buff);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendMenuInfo");
        }

        public static void ResponseMenuInfo(NetMsg msg)
        {
			// dynamic menu
            if (!App.game.guideMgr.isProcessing)
            {
                App.game.guiMgr.EnableALlFrames(true);
            }
			Debuger.Log("ResponseMenuInfo");

			// A null msg is accepted. In that case no server data is read, and the icons are
			// redrawn from the current menu list.
			profile.MenuInfoResponse data = null;
			if (msg!=null)
			{
				data = SysUtil.DeserializeProtobuf<profile.MenuInfoResponse>(msg.Value);
			}

            // Snapshot of the menu list before any update. It is later compared with the refreshed
            // list to find menus that did not exist before.
            List<MenuInfo> menulist_befor = new List<MenuInfo>();
            for (int i = 0, length = App.game.localUserData.menuMgr.MenuList.Count; i < length; i++)
            {
                menulist_befor.Add(App.game.localUserData.menuMgr.MenuList[i]);
            }

			// When true, every icon is redrawn from the snapshot. When false, only newly appearing
			// menus are inserted.
			bool isBreakOut = false;

			if (msg!=null)
			{
	            App.game.localUserData.menuMgr.MenuList.Clear();
	            // index follows the position in MenuList separately from i, because unknown and
	            // hidden entries are not added. For example, with a server list [unknown, B, C], B
	            // is written at index 0 when i is 1.
	            int index = 0;

	            for (int i = 0, length = data.list.Count; i < length; i++)
	            {
	                s_menu_info.s_menu_info_data dt = s_menu_info.GetDataById(data.list[i].id);
	                if (dt == null)
	                {

	                    Debuger.Log("error menu list for server info id is " + data.list[i].id);
	                }
	                else{

						// The platform menu is dropped entirely when the user center is not to be
						// shown.
						if("platform" == dt.function && !PlatformDefine.show_usercenter)
						{
							continue;
						}

						// An Activity entry whose value is not -1 starts the online award
						// countdown from that value.
						if("Activity" == dt.function && data.list[i].value!=-1)
						{
							OnlineAwardModule.Instance.SetCountdownSeconds(data.list[i].value);
							OnlineAwardModule.Instance.StartCountdown();

						}
						
	                    App.game.localUserData.menuMgr.MenuList.Add(new MenuInfo(data.list[i].id, data.list[i].number, data.list[i].value, string.Empty));
	                    if ("pet" == App.game.localUserData.menuMgr.MenuList[index].Function)
	                    {
	                        App.game.localUserData.petFreeTime = data.list[i].value;
	                    }
	                    else if ("secretShop" == App.game.localUserData.menuMgr.MenuList[index].Function)
	                    {
	                        App.game.localUserData.SecretShopTime = data.list[i].value;
	                        // Time.time records seconds since startup at the moment the secret
	                        // shop timer arrived, so later code can measure elapsed time against
	                        // SecretShopTime.
	                        App.game.localUserData.SecretShopStamp = Time.time;
	                    }
                        else if ("recharge" == App.game.localUserData.menuMgr.MenuList[index].Function)
                        {
                            App.game.localUserData.isDisplayRecharge = 1;
                        }
						//页面上功能需要根据菜单服数据来显示，在个功能菜单后会显示，GuildFrame.
						if("guild" == App.game.localUserData.menuMgr.MenuList[index].Function)
						{
							Debuger.LogError("guild times: " + data.list[i].value);
							// The guild entry's value is kept as the remaining guild count. The
							// rebuild loop below uses it to decide the guild hint.
							MyGuildFrame.guildRemainTimes = data.list[i].value;
						}
	                    index++;
	                }
	            }
	        }
	        else
	        {
	        	// With no server data, the existing list stays unchanged and a full redraw is
	        	// forced.
	        	isBreakOut = true;
	        }

	        // An empty snapshot means no menus existed before. A full redraw is forced and the
	        // snapshot is filled with the new list, so the new-menu pass below finds nothing extra
	        // to insert.
	        if(menulist_befor.Count<=0)
	        {
	        	isBreakOut = true;
	        	for (int i = 0, length = App.game.localUserData.menuMgr.MenuList.Count; i < length; i++)
	            {
	                menulist_befor.Add(App.game.localUserData.menuMgr.MenuList[i]);
	            }
	        }

            bool haveMail = false;
            bool isDis = false;
            // All icon work needs MainCityFunc. Without it, only the data above and the steps
            // after this block run.
            if (MainCityFunc.Instance != null)
            {
                // dynamic menus
                if (isBreakOut)
                {
                    // Each snapshot entry is appended at the end of its area's list. Entries
                    // missing from s_menu_info and areas other than 0, 1, 2, 3 and 5 are skipped.
                    for (int i = 0, length = menulist_befor.Count; i < length; i++)
                    {
                        s_menu_info.s_menu_info_data dt = s_menu_info.GetDataById(menulist_befor[i].Id);
                        if (dt == null)
                        {
                            continue;
                        }
                        if (dt.function == "mail")
                        {
                            haveMail = true;
                        }

                        // The hint normally comes from MenuMgr, but for the guild menu it is
                        // overridden to show only while guildRemainTimes is above zero.
                        isDis = MenuMgr.JudgesDisplayHint(dt.id, menulist_befor[i].Num);

						if (dt.function == "guild")
						{
							if (MyGuildFrame.guildRemainTimes > 0)
							{
								isDis = true;
							}
							else
							{
								isDis = false;
							}
						}

                        if (dt.area == 0)
                        {
                            MainCityFunc.Instance.AddItemToArea1(MainCityFunc.Instance.Arealist1.Count, dt.id,
                                App.game.multiLangMgr.GetText(dt.name), dt.icon, dt.special_name, dt.function, false, false, isDis, dt.hint_type,
                                App.game.localUserData.menuMgr.MenuList[i].LeftTime == -1 ? string.Empty : OnlineAwardModule.Instance.GetLeftTime());
                        }
                        else if (dt.area == 1)
                        {
							// Areas 1 and 2 omit menus with battle_display 0 while in the GO
							// prepare scene.
							if(App.game.sceneMgr.State is GOPrepareSceneState&&dt.battle_display == 0)
							{
								continue;
							}
                            MainCityFunc.Instance.InitItemToArea2(MainCityFunc.Instance.AllArealist2.Count, dt.id,
                                App.game.multiLangMgr.GetText(dt.name), dt.icon, dt.special_name, dt.function, isDis, 1 == dt.isAlwayShow);
                        }
                        else if (dt.area == 2)
                        {
							if(App.game.sceneMgr.State is GOPrepareSceneState&&dt.battle_display == 0)
							{
								continue;
							}
                            MainCityFunc.Instance.InitItemToArea3(MainCityFunc.Instance.AllArealist3.Count, dt.id,
                                App.game.multiLangMgr.GetText(dt.name), dt.icon, dt.special_name, dt.function, isDis, 1 == dt.isAlwayShow);
                        }
                        else if (dt.area == 3)
                        {
                            MainCityFunc.Instance.AddItemToArea4(MainCityFunc.Instance.Arealist4.Count, dt.id,
                                App.game.multiLangMgr.GetText(dt.name), dt.icon, dt.special_name, dt.function, false, isDis, dt.hint_type);
                        }
                        else if (dt.area == 5)
                        {
                            MainCityFunc.Instance.AddItemToArea5(MainCityFunc.Instance.Arealist5.Count, dt.id,
                            App.game.multiLangMgr.GetText(dt.name), dt.icon, dt.special_name, dt.function, false, isDis, dt.hint_type);
                        }
                    }
                    // OpenMenu runs only after a full redraw. Otherwise only the guide events are
                    // refreshed.
                    MainCityFunc.Instance.OpenMenu();
                }
                else
                {
                    MainCityFunc.Instance.RefreshGuideEvent();
                }

                // new menus
                for (int i = 0, length = App.game.localUserData.menuMgr.MenuList.Count; i < length; i++)
                {
                    if (!MenuMgr.MenuListContains(menulist_befor, App.game.localUserData.menuMgr.MenuList[i].Id))
                    {
                        s_menu_info.s_menu_info_data dt = s_menu_info.GetDataById(App.game.localUserData.menuMgr.MenuList[i].Id);

                        if (dt == null)
                        {
                            continue;
                        }
                        if (dt.area == 0)
                        {
                            int index = 0;
                            index = 0;
                            for (; index < MainCityFunc.Instance.Arealist1.Count; index++)
                            {
                                if (MainCityFunc.Instance.Arealist1[index].id > dt.id)
                                {
                                    break;
                                }
                            }

                            MainCityFunc.Instance.AddItemToArea1(index, dt.id, App.game.multiLangMgr.GetText(dt.name),
                                dt.icon, dt.special_name, dt.function, 1 == dt.animation, false,
                                MenuMgr.JudgesDisplayHint(dt.id, App.game.localUserData.menuMgr.MenuList[i].Num), dt.hint_type,
                                App.game.localUserData.menuMgr.MenuList[i].LeftTime == -1 ? string.Empty : OnlineAwardModule.Instance.GetLeftTime());
                        }
                        else if (dt.area == 1)
                        {
                            int index = 0;
                            index = 0;
                            for (; index < MainCityFunc.Instance.AllArealist2.Count; index++)
                            {
                                if (MainCityFunc.Instance.AllArealist2[index].id > dt.id)
                                {
                                    break;
                                }
                            }

                            MainCityFunc.Instance.AddItemToArea2(index, dt.id, App.game.multiLangMgr.GetText(dt.name), dt.icon,
                                dt.special_name, dt.function, MenuMgr.JudgesDisplayHint(dt.id, App.game.localUserData.menuMgr.MenuList[i].Num), 1 == dt.isAlwayShow,(1 == dt.animation));
                        }
                        else if (dt.area == 2)
                        {
                            int index = 0;
                            index = 0;
                            for (; index < MainCityFunc.Instance.AllArealist3.Count; index++)
                            {
                                if (MainCityFunc.Instance.AllArealist3[index].id > dt.id)
                                {
                                    break;
                                }
                            }
                            MainCityFunc.Instance.AddItemToArea3(index, dt.id, App.game.multiLangMgr.GetText(dt.name), dt.icon,
                                dt.special_name, dt.function, MenuMgr.JudgesDisplayHint(dt.id, App.game.localUserData.menuMgr.MenuList[i].Num), 1 == dt.isAlwayShow, (1 == dt.animation));
                        }
                        else if (dt.area == 3)
                        {
                            int index = 0;
                            index = 0;
                            for (; index < MainCityFunc.Instance.Arealist4.Count; index++)
                            {
                                if (MainCityFunc.Instance.Arealist4[index].id > dt.id)
                                {
                                    break;
                                }
                            }
                            MainCityFunc.Instance.AddItemToArea4(index, dt.id, App.game.multiLangMgr.GetText(dt.name), dt.icon,
                                dt.special_name, dt.function, false,
                                MenuMgr.JudgesDisplayHint(dt.id, App.game.localUserData.menuMgr.MenuList[i].Num), dt.hint_type);
                        }
                        else if (dt.area == 5)
                        {
                            int index = 0;
                            index = 0;
                            for (; index < MainCityFunc.Instance.Arealist5.Count; index++)
                            {
                                if (MainCityFunc.Instance.Arealist5[index].id > dt.id)
                                {
                                    break;
                                }
                            }
                            MainCityFunc.Instance.AddItemToArea5(index, dt.id, App.game.multiLangMgr.GetText(dt.name), dt.icon,
                                dt.special_name, dt.function, false,
                                MenuMgr.JudgesDisplayHint(dt.id, App.game.localUserData.menuMgr.MenuList[i].Num), dt.hint_type);
                        }
                    }
                }

                // 秘密商店
                if (App.game.localUserData.SecretShopTime > 0)
                {
                    MainCityFuncFrame.Instance.InitSecretShop();
                }
                else
                {
                    MainCityFunc.Instance.SetSecretShow(false);
                }

            }

            // haveMail can only become true during a full redraw, so closed mail is looked up only
            // then.
            if (haveMail)
            {
                MsgMail.FindCloseMail();
            }
            
            // The two new-icon events are sent on every call, including when MainCityFunc is
            // absent.
            App.game.guiMgr.sendEvnet("MainCityFunc_NewIcon", "map");
            App.game.guiMgr.sendEvnet("MainCityFunc_NewIcon", "battle");

            App.game.localUserData.menuMgr.ExcuteSpecialMenuHint();

            // The guide's automatic frame is shown only for a real server reply, not for a null
            // redraw, and only while Ani_Bg is inactive.
            if (MainCityFunc.Instance != null && msg != null && !MainCityFunc.Instance.Ani_Bg.activeSelf)
            {
                App.game.guideMgr.AutoDisplayFrame();
            }
            // Opens the package download frame when CommonTools reports that the current level
            // requires a download.
            if (CommonTools.DownloadPackageByLevel(App.game.localUserData.Level))
            {
                PackageDownLoadFrame.Register();
            }
        }


        /// <summary>
        /// 查看VIP等级
        /// </summary>
        public static void FindVip()
        {
            // Opens the connecting state that FindVipResponse closes.
            ConnectingFrame.StartConnect(string.Empty);
            var msgdata = new profile.FindVip();
            Byte[] buff = SysUtil.GetByteFromProtoBuf(msgdata);
            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.Profile, 9), buff);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("FindVip");
        }

        public static void FindVipResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            profile.FindVipResponse data = SysUtil.DeserializeProtobuf<profile.FindVipResponse>(msg.Value);

            // bSend is a one-shot request to show the VIP frame. It is cleared after the frame
            // opens, so later replies only update the data.
            if (VipMgr.Instance.bSend)
            {
                VipFrame.Register();
                App.game.guiMgr.ShowFrame("Vip");
                VipMgr.Instance.UpdateStateByLevel(data.level);
                VipMgr.Instance.bSend = false;
            }
            App.game.localUserData.Vip = data.level;
            // The comparison uses CurVipInfo before it is overwritten below. Moving the
            // assignments above this check would stop the SDK upload and badge refresh from ever
            // running.
            if (VipMgr.Instance.CurVipInfo.level != data.level)
            {
                // SDK上传VIP等级
                PlatformHelper.SetCohortVariable(4, data.level.ToString());

                PlayerObject playerObj = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
                // The head badge is added only when the local player object exists and VIP is
                // above zero.
                if (playerObj != null && App.game.localUserData.Vip > 0)
                {
                    playerObj.actorData.viplevel = App.game.localUserData.Vip;
                    playerObj.AddHeadVip();
                }
            }

            VipMgr.Instance.CurVipInfo.level = data.level;
            VipMgr.Instance.CurVipInfo.exp = data.exp;
            VipMgr.Instance.CurVipPage = App.game.localUserData.Vip;
            if (VipFrame.Instance != null)
            {
                VipFrame.Instance.UpdateCurVipInfo();
            }

            // The single-PVE progress request is sent after every VIP reply.
            MsgPVE.SendSingleProcess();
            if (ActivityFrame.Instance != null && ActivityFrame.Instance.isFindVip)
            {
                ActivityFrame.Instance.isFindVip = false;
                // The config string is parsed with Int32.Parse, which throws if it is not an
                // integer. The required amount sums the vip table values for ids 1 to that level.
                // For example, 3 sums ids 1, 2 and 3.
                int NowMaxNeedExp = Int32.Parse(SysDef.GetConfig("activity_fund_require_vip"));
                int NowNeedExp = 0;
                for (int i = 0; i < NowMaxNeedExp; i++)
                {
                    NowNeedExp += s_vip_info.GetDataById(i + 1).value;
                }
                // The earned amount is the current exp plus the values for levels 0 through
                // level-1. The frame receives the shortfall, which is negative when the
                // requirement is already met, and whether it is met.
                int NowGetExp = data.exp;
                for (int i = 0; i < data.level; i++)
                {
                    NowGetExp += s_vip_info.GetDataById(i).value;
                }
                ActivityFrame.Instance.ShowGrowthFundPopVIPChecked(NowNeedExp - NowGetExp, NowNeedExp <= NowGetExp);
            }
        }

        /// <summary>
        /// 角色Vip升级
        /// </summary>
        /// <param name="msg"></param>
        public static void RoleVipLevelUpResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            profile.RoleVipLevelUpResponse data = SysUtil.DeserializeProtobuf<profile.RoleVipLevelUpResponse>(msg.Value);
            // Applies to any role id the server names, not just the local player. If no object
            // with that id is loaded, only the log runs.
            PlayerObject playerObj = ObjectContainer.GetPlayerObject(data.role_id);
            if (playerObj != null)
            {
                playerObj.actorData.viplevel = data.vip_lv;
                playerObj.AddHeadVip();
            }
            Debuger.Log("RoleVipLevelUpResponse");
        }


        /// <summary>
        /// 查看主公属性
        /// </summary>
        public static void SendAttribute()
        {
            // Opens the connecting state that ResponseAttribute closes.
            ConnectingFrame.StartConnect(string.Empty);
            profile.Attribute data = new profile.Attribute();
            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);
            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.Profile, 11), buff);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendAttribute ");
        }

        public static void ResponseAttribute(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            profile.AttributeResponse data = SysUtil.DeserializeProtobuf<profile.AttributeResponse>(msg.Value);

            // Uses the same open-or-create pattern as ResponseProfileInfo, so the attributes reach
            // ProfileFrame whether or not it was already open.
            if (ProfileFrame.Instance != null)
            {
                ProfileFrame.Instance.initAttribute(data);
            }
            else
            {
                ProfileFrame.Register();
                App.game.guiMgr.ShowFrame("Profile");
                ProfileFrame.Instance.initAttribute(data);
            }
            Debuger.Log("ResponseAttribute ");
        }

        public static void SendBattleScore()
        {
            // Opens the connecting state that ResponseBattleScore closes.
            ConnectingFrame.StartConnect(string.Empty);
            profile.BattleScore data = new profile.BattleScore();
            Byte[] buff = SysUtil.GetByteFromProtoBuf(data);

            NetMsg msg = new NetMsg((int)SysUtil.MsgIdSplice(Packages.Profile, 13), buff);
            App.game.netMgr.SendMsg(msg);

            Debuger.Log("SendBattleScore ");
        }

        public static void ResponseBattleScore(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            profile.BattleScoreResponse data = SysUtil.DeserializeProtobuf<profile.BattleScoreResponse>(msg.Value);

            // Uses the same open-or-create pattern as the other profile replies.
            if (ProfileFrame.Instance != null)
            {
                ProfileFrame.Instance.initBattleScore(data);
            }
            else
            {
                ProfileFrame.Register();
                App.game.guiMgr.ShowFrame("Profile");
                ProfileFrame.Instance.initBattleScore(data);
            }

            Debuger.Log("ResponseBattleScore ");
        }

        public static void ResponsePetCombat(NetMsg msg)
        {
            profile.PetCombatResponse data = SysUtil.DeserializeProtobuf<profile.PetCombatResponse>(msg.Value);

            Debuger.Log("ResponsePetCombat : " + data.pet_id + " , " + data.combat + " , " + data.change);
            // While PetTapFrame is open, the change goes to each open pet frame. PetFrame and
            // PetEquipSynthesiseFrame receive the change, while PetBag, PetOpenTreasure and
            // PetDegrade receive the absolute combat. PetDefendFrame instead has its cached
            // PetInfo updated.
            if (PetTapFrame.Instance != null)
            {
                if (PetFrame.Instance != null)
                {
                    PetFrame.Instance.UpdatePower(data.pet_id, data.change);
                }

                if (PetEquipSynthesiseFrame.Instance != null)
                {
                    PetEquipSynthesiseFrame.Instance.UpdatePower(data.pet_id, data.change);
                }

                if (PetBagFrame.Instance != null)
                {
                    PetBagFrame.Instance.UpdatePower(data.pet_id, data.combat);
                }

				if (PetOpenTreasureFrame.Instance != null)
				{
					PetOpenTreasureFrame.Instance.UpdatePower(data.pet_id, data.combat);
				}

                if (PetDefendFrame.Instance != null)
                {
                    PetMgr.PetInfo info = PetMgr.Instance.GetPetById(data.pet_id);
                    info.combat = data.combat;
                }
                if (PetDegradeFrame.Instance != null)
                {
                    PetDegradeFrame.Instance.UpdateCombatPower(data.pet_id, data.combat);
                }
            }
            else
            {
                // Outside the pet tab, the pet id is added to owePetId only if it is not already
                // listed, so repeated updates add no duplicates.
                int count = App.game.localUserData.owePetId.Count;
                bool haveFlag = false;
                for (int i = 0; i < count; i++)
                {
                    if (App.game.localUserData.owePetId[i] == data.pet_id)
                    {
                        haveFlag = true;
                        break;
                    }
                }
                if (!haveFlag)
                {
                    App.game.localUserData.owePetId.Add(data.pet_id);
                }

                if (!(App.game.sceneMgr.State is BattleSceneState) && BagFrame.Instance == null)
                {
                    if (FightTipFrame.Instance == null)
                    {
                        FightTipFrame.Register(false);
                        App.game.guiMgr.ShowFrame("FightTip");
                    }
                    // The old power is rebuilt as combat minus change. For example, combat 500
                    // with change 40 shows 460 to 500. The tip is skipped in battle and while
                    // BagFrame is open.
                    FightTipFrame.Instance.ShowTip(data.combat - data.change , data.combat );
                    FightTipFrame.Instance.SetHead( FightTipFrame.em_head_type.PET_POWER );
                }

            }
        }
    }

}
