/*
 * Client-side request and reply handlers for the contest (PvP) feature and for the bag, equipment
 * and fashion features. Each Send method opens the connecting indicator with
 * ConnectingFrame.StartConnect, fills a protobuf request, serializes it with
 * SysUtil.GetByteFromProtoBuf, wraps it in a NetMsg under an id built by SysUtil.MsgIdSplice and
 * hands it to App.game.netMgr. The matching Response method receives the reply, usually calls
 * ConnectingFrame.EndConnect, deserializes msg.Value and pushes the result into shared managers
 * (TournamentMgr, BagMgr, ModulBagMgr, FashionMgr) and into whichever frames are open.
 * ResponseContestStart, ResponseContestFinish and ResponseSyncPackage have no paired Send method
 * in these classes. The fashion replies act on FashionMgr.CurFashionID rather than on an id from
 * the reply, so that field has to point at the item before the request goes out.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.CompilerServices;
using Boomlagoon.JSON;
using ProtoBuf;
using Mono.Data.Sqlite;
using UnityEngine;
using Seed;
namespace Seed
{
	/// <summary>
	/// Static send and reply pairs for the contest: opening its screen, rankings per group,
	/// matchmaking, the daily reward, start, finish and leaving.
	/// </summary>
	internal class MsgTournament
	{
		/// <summary>
		/// 显示比武界面
		/// </summary>
		public static void SendContestShow()
		{
			ConnectingFrame.StartConnect(string.Empty);

			pvp.ContestShow msg = new pvp.ContestShow();

			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			// Every request in this class passes 8 as the first MsgIdSplice argument; only the
			// second one changes per message.
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(8, 42), data);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("SendContestShow");

		}
		public static void ResponseContestShow(NetMsg msg)
		{

			ConnectingFrame.EndConnect();
			pvp.ContestShowResponse res = SysUtil.DeserializeProtobuf<pvp.ContestShowResponse>(msg.Value);

			// The whole reply goes to TournamentMgr.Init, so any state the contest screen shows
			// comes from that manager.
			TournamentMgr.Instance.Init(res);

			Debuger.Log("ResponseContestShow");
		}

		/// <summary>
		/// 获取排行榜信息
		/// </summary>
		/// <param name="groupId">Group identifier.</param>
		public static void SendContestRanking( int groupId )
		{
			ConnectingFrame.StartConnect(string.Empty);

			pvp.ContestRanking msg = new pvp.ContestRanking();

			// The caller's groupId is sent unchanged; the ranking that comes back is handed to
			// TournamentMgr.SwitchRank.
			msg.groupId = groupId;

			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(8, 44), data);
			App.game.netMgr.SendMsg(net);

			Debuger.Log("SendContestRanking");

		}
		public static void ResponseContestRanking(NetMsg msg)
		{

			ConnectingFrame.EndConnect();
			pvp.ContestRankingResponse res = SysUtil.DeserializeProtobuf<pvp.ContestRankingResponse>(msg.Value);

			TournamentMgr.Instance.SwitchRank( res );

			Debuger.Log("ResponseContestRanking");
		}


		/// <summary>
		/// 匹配 | 取消匹配
		/// </summary>
		/// <param name="matching">If set to <c>true</c> 匹配.</param>
		public static void SendContestMatch(bool matching)
		{
			ConnectingFrame.StartConnect(string.Empty);

			pvp.ContestMatch msg = new pvp.ContestMatch();

			// The same request both starts and cancels matching; only this flag tells them apart.
			msg.match = matching;

			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(8, 46), data);
			App.game.netMgr.SendMsg(net);

			Debuger.Log("SendContestMatch");
		}

		public static void ResponseContestMatch(NetMsg msg)
		{

			ConnectingFrame.EndConnect();
			pvp.ContestMatchResponse res = SysUtil.DeserializeProtobuf<pvp.ContestMatchResponse>(msg.Value);

			// The frame may already be closed when the reply arrives; in that case the matching
			// state in res.second is dropped.
			if(TournamentFrame.Instance != null)
				TournamentFrame.Instance.SetMatchingState( res.second );

			Debuger.Log("ResponseContestMatch");
		}


		/// <summary>
		/// 领取每日比武奖励
		/// </summary>
		/// <param name="index">Index.</param>
		public static void SendContestReward(int index)
		{
			ConnectingFrame.StartConnect(string.Empty);

			pvp.ContestReward msg = new pvp.ContestReward();

			// The index is chosen by the caller and sent unchanged.
			msg.index = index;

			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(8, 53), data);
			App.game.netMgr.SendMsg(net);

			Debuger.Log("SendContestReward");

		}
		public static void ResponseContestReward(NetMsg msg)
		{

			ConnectingFrame.EndConnect();
			pvp.ContestRewardResponse res = SysUtil.DeserializeProtobuf<pvp.ContestRewardResponse>(msg.Value);

			//每日比武变为已领取状态
			TournamentFrame.Instance.GetDayReward();

			Debuger.Log("ResponseContestReward");
		}


		/// <summary>
		/// 比武开始
		/// </summary>
		public static void ResponseContestStart(NetMsg msg)
		{

			// Closes the connecting indicator before the scene change below.
			ConnectingFrame.EndConnect();
		    pvp.ContestStartResponse res = SysUtil.DeserializeProtobuf<pvp.ContestStartResponse>(msg.Value);

			//记录最后一次匹配时间
			TournamentMgr.Instance.LastMatchTime = TournamentFrame.Instance.matchTime;

			// The scene only changes when the current state is an NpcSceneState; from any other
			// state the reply is logged and nothing else happens.
			if (App.game.sceneMgr.State is NpcSceneState)
			{
				NpcSceneState state = App.game.sceneMgr.State as NpcSceneState;
				// The NPC map id is stored before the tournament scene replaces the current state.
				App.game.sceneMgr.SceneLastNpcMapId = state.MapId;

				// The server's scene_id is used twice: to look up the scene row and as the MapID
				// of the new TournamentSceneState.
				s_scene_list.s_scene_list_data sceneData = s_scene_list.GetDataById(res.scene_id);
				App.game.sceneMgr.enterScene(new TournamentSceneState(sceneData.scene, App.game.sceneMgr) { MapID = res.scene_id });
			}

			Debuger.Log("ResponseContestStart");
		}


		/// <summary>
		/// 比武结束
		/// </summary>
		public static void ResponseContestFinish(NetMsg msg)
		{

			// No EndConnect here, unlike the other contest replies.
			pvp.ContestFinish res = SysUtil.DeserializeProtobuf<pvp.ContestFinish>(msg.Value);

			//新手引导 - 出现结算框架
			TournamentAccountsFrame.Register(true);
			// Register(true) runs before Instance is read, and the whole finish message is passed
			// to ShowFrame.
			TournamentAccountsFrame.Instance.ShowFrame(res);

			//禁用摇杆输入
			JoyStickFrame.Instance.Enable = false;

			//恢复怪物行动
			ActorAction.ControlAllMonstersImmediately(true);

			//移除PVP界面
			if (PVPReviveFrame.Instance != null)
			{
				// UnRegister is only called while a revive frame exists.
				PVPReviveFrame.UnRegister();
			}

			//Tapjoy马子:每日比武通关
			int challengeCount = TournamentMgr.Instance.ChallengeCount;
			if (res.win)
			{
				string placement = "yunhui";
				string eventName = "Play";
				string actionName = "clear";
				// Worked case: a win in group 3 on the 2nd successful match after 12 seconds of
				// matching sends param1 "3", value1 2 and value2 12.
				string param1 = TournamentMgr.Instance.MyGroupId.ToString();//Tapjoy马子:比武参加档次（1-9）
				Dictionary<string, long> param2 = new Dictionary<string, long>();
				param2.Add("value1", challengeCount);//value1：比武第几次匹配成功
				param2.Add("value2", (long)TournamentMgr.Instance.LastMatchTime);//value2：比武匹配时间（秒）
				PlatformHelper.SendTapjoyEvent(placement, eventName, actionName, param1, param2);
			}

			Debuger.Log("ResponseContestFinish");
		}


		/// <summary>
		/// 比武离开
		/// </summary>
		public static void SendContestLeave()
		{
			ConnectingFrame.StartConnect(string.Empty);
			pvp.ContestLeave msg = new pvp.ContestLeave();

			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			// The reply to this request is handled by ResponseContestLeave below, which returns
			// the player to a village.
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(8, 50), data);
			App.game.netMgr.SendMsg(net);

			Debuger.Log("SendContestLeave");
		}
		public static void ResponseContestLeave(NetMsg msg)
		{

            ConnectingFrame.EndConnect();
            // Once the leave is confirmed, CommonTools.ReturnToVillage(9) is called.
            pvp.ContestLeaveResponse res = SysUtil.DeserializeProtobuf<pvp.ContestLeaveResponse>(msg.Value);

			//从PVP退回之前等级对应的主城
			CommonTools.ReturnToVillage(9);

			Debuger.Log("ResponseContestLeave");
		}
	}

	/// <summary>
	/// Static send and reply pairs for the bag: loading it, selling, using, decomposing, wearing
	/// equipment, and the fashion items.
	/// </summary>
	internal class MsgUserInfo
	{
		//查找背包物品
		public static void SendFindMainBagObj()
		{
			// Unlike the other requests here, this one does not call StartConnect, and its reply
			// does not call EndConnect.
			pkg.FindMainPackage msg = new pkg.FindMainPackage();
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 0), data);
			App.game.netMgr.SendMsg(net);
		}

		public static void ResponseFindMainBagObj(NetMsg msg)
		{
			Debuger.Log("ResponseFindMainBagObj");
			pkg.FindMainPackageResponse res = new pkg.FindMainPackageResponse();
			// The instance created on the line above is replaced by the deserialized one.
			res = SysUtil.DeserializeProtobuf<pkg.FindMainPackageResponse>(msg.Value);
			Debuger.Log("FindBagObjResponse Count ====> " + res.list.Count);

			// The reply is treated as the full bag: the local bag is cleared, then every listed
			// item is added, so an empty list leaves the bag empty.
			BagMgr.Instance.Clear();

			Debuger.Log(".....add item =====>");
			for (int i = 0; i < res.list.Count; i++)
			{
				pkg.ItemInfo info = res.list[i];
				// A full load passes true, 0 and 0; the pushed item change in ResponseSyncPackage
				// passes false and info.from instead.
				BagMgr.Instance.AddItem(info.item_id, info.item_num, true, 0, 0);
			}
		}


		//出售物品
		public static void SendSellItem(int itemId, int num)
		{
			ConnectingFrame.StartConnect(string.Empty);

			// isCLicked is set before sending and is cleared in the reply handler when the sale
			// succeeds.
			if (BagFrame.Instance != null)
				BagFrame.Instance.isCLicked = true;

			pkg.SellItem msg = new pkg.SellItem();
			msg.item_id = itemId;
			msg.sell_num = num;
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 3), data);
			App.game.netMgr.SendMsg(net);
		}
		public static void ResponseSellItem(NetMsg msg)
		{
			Debuger.Log("ResponseSellItem");
			ConnectingFrame.EndConnect();
			pkg.SellItemResponse res = new pkg.SellItemResponse();
			res = SysUtil.DeserializeProtobuf<pkg.SellItemResponse>(msg.Value);
            // When state is false the reply changes nothing.
            if (res.state)
			{
				if (BagFrame.Instance != null)
				{
					BagFrame.Instance.isCLicked = false;
					BagFrame.Instance.ResponseSellItem();
				}
			}
		}
		//使用物品
		public static void SendUseItem(int itemId, int num)
		{
			ConnectingFrame.StartConnect(string.Empty);
			Debuger.Log("SendUseItem");
			// ClearAddBagItems runs before use, decompose and wear requests are sent.
			ModulBagMgr.Instance.ClearAddBagItems();

			if (BagFrame.Instance != null)
				BagFrame.Instance.isCLicked = true;

			pkg.UseItem msg = new pkg.UseItem();
			msg.item_id = itemId;
			msg.use_num = num;
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 5), data);
			App.game.netMgr.SendMsg(net);
		}
		public static void ResponseUseItem(NetMsg msg)
		{
			Debuger.Log("UseItemResponse");
			ConnectingFrame.EndConnect();
			pkg.UseItemResponse res = new pkg.UseItemResponse();
			res = SysUtil.DeserializeProtobuf<pkg.UseItemResponse>(msg.Value);
			// On success the bag frame and the stamina tips frame are each refreshed only if open.
			if (res.state)
			{
				if (BagFrame.Instance != null)
				{
					BagFrame.Instance.ResponseUseItem();
					BagFrame.Instance.isCLicked = false;
				}

				if (StaminaTipsFrame.Instance != null)
					StaminaTipsFrame.Instance.UpdateItem();
			}
		}

		//分解物品
		public static void SendDecompose(int itemId, int num)
		{
			ConnectingFrame.StartConnect(string.Empty);
			Debuger.Log("SendDecompose");
			if (BagFrame.Instance != null)
				BagFrame.Instance.isCLicked = true;

			// Here ClearAddBagItems runs after the click flag is set, and regardless of whether
			// the bag frame is open.
			ModulBagMgr.Instance.ClearAddBagItems();
			pkg.Discomposite msg = new pkg.Discomposite();
			msg.item_id = itemId;
			msg.number = num;
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 9), data);
			App.game.netMgr.SendMsg(net);
		}

		public static void ResponseDecompose(NetMsg msg)
		{
			Debuger.Log("ResponseDecompose");
			ConnectingFrame.EndConnect();

			// The click flag is cleared before state is checked, so it is reset on both success
			// and failure.
			if(BagFrame.Instance!= null )
				BagFrame.Instance.isCLicked = false;

			pkg.DiscompositeResponse res = new pkg.DiscompositeResponse();
			res = SysUtil.DeserializeProtobuf<pkg.DiscompositeResponse>(msg.Value);
			if (res.state)
			{
				// A successful decompose reuses the bag frame's ResponseUseItem refresh.
				BagFrame.Instance.ResponseUseItem();
			}
		}
		//分解所有绿色物品
		public static void SendDecomposeGreen()
		{
			ConnectingFrame.StartConnect(string.Empty);
			Debuger.Log("SendDecomposeGreen");
			pkg.DiscompositeGreen msg = new pkg.DiscompositeGreen();
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			// Green and blue bulk decompose send empty messages; the server decides which items
			// are affected.
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 13), data);
			App.game.netMgr.SendMsg(net);
		}

		public static void ResponseDecomposeGreen(NetMsg msg)
		{
			Debuger.Log("ResponseDecomposeGreen");
			ConnectingFrame.EndConnect();
			pkg.DiscompositeGreenResponse res = new pkg.DiscompositeGreenResponse();
			res = SysUtil.DeserializeProtobuf<pkg.DiscompositeGreenResponse>(msg.Value);
			if (res.state)
			{
				// Success is reported to the bag frame's green handler.
				BagFrame.Instance.ResponseDecomposeGreen();
			}
		}
		//分解所有蓝色物品
		public static void SendDecomposeBlue()
		{
			ConnectingFrame.StartConnect(string.Empty);
			Debuger.Log("SendDecomposeBlue");
			pkg.DiscompositeBlue msg = new pkg.DiscompositeBlue();
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 15), data);
			App.game.netMgr.SendMsg(net);
		}

		public static void ResponseDecomposeBlue(NetMsg msg)
		{
			Debuger.Log("ResponseDecomposeBlue");
			ConnectingFrame.EndConnect();
			pkg.DiscompositeBlueResponse res = new pkg.DiscompositeBlueResponse();
			res = SysUtil.DeserializeProtobuf<pkg.DiscompositeBlueResponse>(msg.Value);
			if (res.state)
			{
				// Success is reported to the bag frame's blue handler.
				BagFrame.Instance.ResponseDecomposeBlue();
			}
		}

		/// <summary>
		/// Applies a single pushed item change to the bag.
		/// </summary>
		public static void ResponseSyncPackage(NetMsg msg)
		{
			pkg.SyncItemChange info = new pkg.SyncItemChange();
			info = SysUtil.DeserializeProtobuf<pkg.SyncItemChange>(msg.Value);
			// RemoveRoleEquip only runs while Bag.Instance exists, and it runs before the item is
			// added.
			if (Bag.Instance != null)
			{
				ModulBagMgr.Instance.RemoveRoleEquip();
			}
			Debuger.Log("<color=gray>package && add item</color>");

			BagMgr.Instance.AddItem(info.item_id, info.number, false, info.from, 0);

			// Only a number above zero triggers the comparison with equipped gear; zero or a
			// negative change skips it.
			if (info.number > 0)
			{
				BagMgr.Instance.CompareRoleEquipById(info.item_id);
			}
		}

		//穿戴装备
		public static void SendWear(int itemId)
		{
			ConnectingFrame.StartConnect(string.Empty);
			Debuger.Log("SendWear");
			if (BagFrame.Instance != null)
			{
				ModulBagMgr.Instance.ClearAddBagItems();
				BagFrame.Instance.isCLicked = true;
			}

			pkg.Wear msg = new pkg.Wear();
			msg.item_id = itemId;
            // The item's usingequip value is logged alongside the id before the request is sent.
            Debuger.Log("bag info 0====>" + BagMgr.Instance.GetItemById(itemId).usingequip + "======>" + itemId);

			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 11), data);
			App.game.netMgr.SendMsg(net);
		}
		public static void ResponseWear(NetMsg msg)
		{
			Debuger.Log("ResponseWear");
			ConnectingFrame.EndConnect();
			pkg.WearResponse res = new pkg.WearResponse();
			res = SysUtil.DeserializeProtobuf<pkg.WearResponse>(msg.Value);
			if (res.state)
			{
				// UpdateEquip runs even when the bag frame is closed; the UI steps after it need
				// the frame.
				BagMgr.Instance.UpdateEquip();
				if (BagFrame.Instance != null)
				{
					BagFrame.Instance.isCLicked = false;
					BagFrame.Instance.ResponseWear();
					Debuger.Log("<color=green>wear equip && add role equip</color>");

					// Role equipment is added after the frame has handled the wear.
					ModulBagMgr.Instance.AddRoleEquip();

					// The bag is redrawn with "1" when the bag tab is All and with "2" for any
					// other tab.
					if (ModulBagMgr.Instance.bagType == ModulBagMgr.BagTagE.All)
						BagFrame.Instance.RefreshBag("1");
					else
						BagFrame.Instance.RefreshBag("2");
				}
			}
		}

		/******************************************时装******************************************/
		public static void FindPackageFashion()
		{
			ConnectingFrame.StartConnect(string.Empty);
			pkg.FindPackageFashion msg = new pkg.FindPackageFashion();
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 18), data);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("FindPackageFashion");
		}

		public static void FindPackageFashionResponse(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			pkg.FindPackageFashionResponse res = new pkg.FindPackageFashionResponse();
			res = SysUtil.DeserializeProtobuf<pkg.FindPackageFashionResponse>(msg.Value);
			// The list is cleared and rebuilt from the reply. A fashion flagged used gets state 2
			// and any other gets 1, the same values the wear and unwear replies set later.
			FashionMgr.Instance.ClearFashionList();
			for (int i=0;i<res.fashions.Count;i++)
			{
				FashionInfo info = new FashionInfo();
				info.fashionid = res.fashions[i].item_id;
				info.level = res.fashions[i].level;
				if (res.fashions[i].used)
				{
					info.state = 2;
				}
				else
				{
					info.state = 1;
				}
				
				FashionMgr.Instance.AddFashion(info);
			}

			// If the profile frame is open only its fashion list is refreshed; otherwise it is
			// registered and shown first.
			if (ProfileFrame.Instance != null)
			{
				ProfileFrame.Instance.bFashion = true;
				ProfileFrame.Instance.UpdateFashions();
			}
			else
			{
				// This order is kept: Register, ShowFrame, then the flags, then InitFashionTab
				// before UpdateFashions.
				ProfileFrame.Register();
				App.game.guiMgr.ShowFrame("Profile",false);
				ProfileFrame.Instance.bFashion = true;
				ProfileFrame.Instance.bUpdateProp = true;
				ProfileFrame.Instance.InitFashionTab();
				ProfileFrame.Instance.UpdateFashions();
			}
			Debuger.Log("FindPackageFashionResponse");
		}

		public static void WearFashion(int id)
		{
			ConnectingFrame.StartConnect(string.Empty);
			pkg.WearFashion msg = new pkg.WearFashion();
			msg.item_id = id;
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 21), data);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("WearFashion");
		}

		public static void WearFashionResponse(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			pkg.WearFashionResponse res = new pkg.WearFashionResponse();
			res = SysUtil.DeserializeProtobuf<pkg.WearFashionResponse>(msg.Value);
			if (res.state)
			{
				// The fashion is looked up by FashionMgr.CurFashionID, not by anything in the
				// reply.
				FashionInfo info = FashionMgr.Instance.GetFashionById(FashionMgr.Instance.CurFashionID);
				if (info != null)
				{
					info.state = 2;
					// Type 1 fills the weapon slot and calls changeFashion(false); any other type
					// fills the chest slot and calls changeFashion(true).
					if (info.type == 1)
					{
						App.game.localUserData.fashionWeapon = info.fashionid;
						ProfileFrame.Instance.changeFashion(false);
					}
					else
					{
						App.game.localUserData.fashionChest = info.fashionid;
						ProfileFrame.Instance.changeFashion(true);
					}
					// FashionMgr.UpdateFashionState and UpdateFashionUIState are both updated with
					// the new fashion id and type.
					FashionMgr.Instance.UpdateFashionState(info.fashionid, 1, info.type);
					FashionMgr.Instance.UpdateFashionUIState(info.fashionid, 0, info.type);
					ProfileFrame.Instance.UpdateFashionState(info);

					//处理护送模式下更换时装后重新刷新模型
					App.game.localUserData.ChangeSceneModel();
				}
			}
			Debuger.Log("WearFashionResponse");
		}

		public static void UnWearFashion(int id)
		{
			ConnectingFrame.StartConnect(string.Empty);
			pkg.UnWearFashion msg = new pkg.UnWearFashion();
			msg.item_id = id;
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 23), data);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("UnWearFashion");
		}

		public static void UnWearFashionResponse(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			pkg.UnWearFashionResponse res = new pkg.UnWearFashionResponse();
			res = SysUtil.DeserializeProtobuf<pkg.UnWearFashionResponse>(msg.Value);
			if (res.state)
			{
				// Same lookup through CurFashionID as in WearFashionResponse.
				FashionInfo info = FashionMgr.Instance.GetFashionById(FashionMgr.Instance.CurFashionID);
				if (info != null)
				{
					info.state = 1;
					if (info.type == 1)
					{
						// -1 is written into the slot when its fashion is taken off.
						App.game.localUserData.fashionWeapon = -1;
						ProfileFrame.Instance.changeFashion(false);
					}
					else
					{
						App.game.localUserData.fashionChest = -1;

						ProfileFrame.Instance.changeFashion(true);
					}
					ProfileFrame.Instance.UpdateFashionState(info);
					FashionMgr.Instance.UpdateFashionUIState(info.fashionid, 0, info.type);

					//处理护送模式下更换时装后重新刷新模型
					App.game.localUserData.ChangeSceneModel();
				}
			}
			Debuger.Log("WearFashionResponse");
		}

		public static void FashionExtendTime(int id, int type)
		{
			ConnectingFrame.StartConnect(string.Empty);
			pkg.FashionExtendTime msg = new pkg.FashionExtendTime();
			msg.item_id = id;
			// The int type is cast directly to pkg.ExtendTimeType; BuyFashion below does the same.
			msg.type = (pkg.ExtendTimeType)type;
			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 25), data);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("FashionExtendTime");
		}

		public static void FashExtendTimeResponse(NetMsg msg)
		{
			ConnectingFrame.EndConnect();

			pkg.FashExtendTimeResponse res = new pkg.FashExtendTimeResponse();
			res = SysUtil.DeserializeProtobuf<pkg.FashExtendTimeResponse>(msg.Value);
			if (res.state)
			{
				FashionInfo info = FashionMgr.Instance.GetFashionById(FashionMgr.Instance.CurFashionID);
				if (info != null)
				{
					// After an extension the fashion is set back to state 1 and uistate 0, and
					// WearFashion sends a new request; the state becomes 2 only when that second
					// reply succeeds.
					info.state = 1;
					info.uistate = 0;
					WearFashion(info.fashionid);
					ProfileFrame.Instance.UpdateFashionUIState(info);
					ProfileFrame.Instance.UpdateTime(info);
				}
			}
			Debuger.Log("FashExtendTimeResponse");
		}

		public static void BuyFashion(int id, int type)
		{
			ConnectingFrame.StartConnect(string.Empty);
			pkg.BuyFashion msg = new pkg.BuyFashion();
			msg.item_id = id;
			msg.type = (pkg.ExtendTimeType)type;

			//序列化
			byte[] data = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg(SysUtil.MsgIdSplice(9, 27), data);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("BuyFashion");
		}

		public static void BuyFashionResponse(NetMsg msg)
		{
			ConnectingFrame.EndConnect();
			pkg.BuyFashionResponse res = new pkg.BuyFashionResponse();
			res = SysUtil.DeserializeProtobuf<pkg.BuyFashionResponse>(msg.Value);
			if(res.state)
			{
				FashionInfo info = FashionMgr.Instance.GetFashionById(FashionMgr.Instance.CurFashionID);
				if (info != null)
				{
					info.state = 1;
					info.uistate = 0;
					// A bought fashion follows the same path: reset to state 1, then worn through
					// a second round trip.
					WearFashion(info.fashionid);
					ProfileFrame.Instance.UpdateFashionUIState(info);
				}
			}
			Debuger.Log("BuyFashionResponse");
		}
	}
}
