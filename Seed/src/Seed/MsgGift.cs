/*
 * Sends the gift-related protobuf requests of message group 25 and handles their replies: target
 * rewards, cumulative login gifts, VIP gifts, a lucky cat, treasure draws, privilege cards,
 * activity points and a gold draw. Every Send method starts the ConnectingFrame wait indicator,
 * serializes a request with SysUtil and sends it through App.game.netMgr under an id spliced from
 * 25 and a sub-id. Every Response method deserializes msg.Value and calls
 * ConnectingFrame.EndConnect. Most responses then register a GUI frame, show it by name and fill
 * its singleton Instance. Static fields carry state between calls, such as the VIP flag kept
 * between SendReceive and ResponseReceive.
 */
using UnityEngine;
using System;

using lib;
using gift;
using Boomlagoon.JSON;


namespace Seed
{
    /// <summary>
    /// Has only static members, so its fields hold one shared state for the whole client. Any
    /// Response method may run whenever a reply is handed to it, independent of which frame is
    /// open.
    /// </summary>
    internal class MsgGift
    {
        /// <summary>
        /// Copied from equip_activity on every FindLucky response, whatever draw type the response
        /// is for. It stays false until the first such response arrives.
        /// </summary>
        public static bool equipActivityOpen = false;
        /// <summary>
        /// Copied from pet_activity on every FindLucky response, alongside equipActivityOpen. It
        /// stays false until the first such response.
        /// </summary>
        public static bool petActivityOpen = false;
		
        /// <summary>
        /// Optional listener for activity point replies. ResponseActivityIntegral passes the
        /// decoded response to it. If nothing is assigned, the reply is only logged. Because the
        /// field is public, assigning with = replaces any listener already set.
        /// </summary>
        public static System.Action<ActivityIntegralResponse> onActivityIntegralResponse;

        //=======================奖励===========================
        public static void SendTargetList() {
            // Starts the wait indicator before the request goes out. ResponseTargetList ends it
            // when the reply is handled.
            ConnectingFrame.StartConnect(string.Empty);
            TargetList msg = new TargetList();
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,5),
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendTargetList");
        }

		/// <summary>
		/// Decodes the target list. It opens the target gift frame only when the manager has no
		/// state yet, and it always passes the list on to the manager.
		/// </summary>
		public static void ResponseTargetList(NetMsg msg) {
            ConnectingFrame.EndConnect();
            TargetListResponse response = SysUtil.DeserializeProtobuf<TargetListResponse>(msg.Value);
            
            // The frame is registered and shown only while the manager is in State.NONE. In any
            // other state the reply only refreshes the manager's data below, so a repeated reply
            // does not open the frame again.
            if(TargetGiftMgr.Instance.state == TargetGiftMgr.State.NONE) {
                TargetGiftFrame.Register();
                // ShowFrame is called only if Register actually produced an instance. Otherwise
                // the data update below still runs.
                if (TargetGiftFrame.Instance != null) {
                    App.game.guiMgr.ShowFrame("TargetGift");
                }
            }

            // Runs on every reply, after any frame has been opened, so a newly shown frame and the
            // manager work from the same list.
            TargetGiftMgr.Instance.UpdateInfo(response.list);
            Debuger.Log("ResponseTargetList");
        }

        //领取
        public static void SendTargetCollect(int id) {
            ConnectingFrame.StartConnect(string.Empty);
            TargetCollect msg = new TargetCollect();
            msg.id = id;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,7),
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendTargetCollect");
        }

        /// <summary>
        /// Ends the wait indicator, then tells TargetGiftMgr to apply the collection locally.
        /// </summary>
        public static void ResponseTargetCollect(NetMsg msg) {
            ConnectingFrame.EndConnect();
            TargetCollectResponse response = SysUtil.DeserializeProtobuf<TargetCollectResponse>(msg.Value);

            TargetGiftMgr.Instance.TargetCollect();
            Debuger.Log("ResponseTargetCollect");
        }

        //=========================累计奖励=========================

        //查询累积
        public static void SendFindInfo() {
            // Sends the query under sub-id 1. The reply fills the cumulative gift frame in
            // ResponseFindInfo.
            ConnectingFrame.StartConnect(string.Empty);
            FindInfo msg = new FindInfo();
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,1), 
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendFindInfo");
        }

        /// <summary>
        /// Registers the cumulative gift frame. It shows the frame and initialises the manager only
        /// when an instance exists.
        /// </summary>
        public static void ResponseFindInfo(NetMsg msg) {
            ConnectingFrame.EndConnect();
            FindInfoResponse response = SysUtil.DeserializeProtobuf<FindInfoResponse>(msg.Value);

            CumulativeLandGiftFrame.Register();
            // The frame is shown before CumulativeLandGiftMgr.Init receives the list. If Register
            // yields no instance, neither step runs and the list is dropped.
            if (CumulativeLandGiftFrame.Instance != null) {
                App.game.guiMgr.ShowFrame("CumulativeLandGift");
                CumulativeLandGiftMgr.Instance.Init(response.list);
            }

            Debuger.Log("ResponseFindInfo");
        }

        //领取累计奖励
        public static void SendReceive(int clgId, bool isVip) {
            ConnectingFrame.StartConnect(string.Empty);
            Receive msg = new Receive();
            // The server counts days from 1. For example, clgId 0 is sent as days 1, and clgId 6
            // as days 7.
            msg.days = clgId + 1;
            msg.is_vip = isVip;
            // Remembered in the static is_Vip field because ResponseReceive needs to know which
            // reward was claimed.
            is_Vip = isVip;

            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,3), 
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendReceive days : " + msg.days);
        }

        /// <summary>
        /// Holds the flag from the most recent SendReceive call. If two claims are sent before the
        /// first reply arrives, both replies use the second claim's flag.
        /// </summary>
        static bool is_Vip = false;
        public static void ResponseReceive(NetMsg msg) {
            ConnectingFrame.EndConnect();
            ReceiveResponse response = SysUtil.DeserializeProtobuf<ReceiveResponse>(msg.Value);

            // Applies the claim locally using the stored flag rather than anything read from the
            // reply.
            CumulativeLandGiftMgr.Instance.Receive(is_Vip);
            Debuger.Log("ResponseReceive");
        }

        //==========================VIP=============================

        //查询VIP
        public static void FindGiftVip() {
            // Sends the VIP gift query under sub-id 9. The reply rebuilds the VIP item list in
            // FindGiftVipResponse.
            ConnectingFrame.StartConnect(string.Empty);
            FindGiftVip msg = new FindGiftVip();
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,9), 
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("FindGiftVip");
        }

        /// <summary>
        /// Rebuilds the VIP manager's item list from the reply, with one entry per VIP level in the
        /// s_vip_info table. It then picks the page to show and refreshes the frame if one is open.
        /// </summary>
        public static void FindGiftVipResponse(NetMsg msg) {
            ConnectingFrame.EndConnect();
            FindGiftVipResponse findGiftVipResponse = SysUtil.DeserializeProtobuf<FindGiftVipResponse>(msg.Value);

            // The list is emptied first so that repeated replies replace the entries instead of
            // adding to them.
            VipMgr.Instance.ClearVipList();
            // The count is the number of s_vip_info rows minus one, matching the inline note that
            // level 0 is left out. For example, a table of 11 rows gives i from 0 to 9, which is
            // 10 entries.
            for(int i = 0, cnt = s_vip_info.GetDataCount() - 1; i < cnt; i++) {  // -1：不包括vip0
                VipItemInfo itemInfo = null;
                // Entries come from the server list by position while it lasts. Each entry's level
                // is the server's days value and its state is the server state cast to int.
                if(i < findGiftVipResponse.list.Count) {
                    itemInfo = new VipItemInfo();
                    itemInfo.level = findGiftVipResponse.list[i].days;
                    itemInfo.state = (int)findGiftVipResponse.list[i].state;
                    VipMgr.Instance.AddVipItem(itemInfo);
                }else {
                    itemInfo = new VipItemInfo();
                    itemInfo.level = i + 1;
                    itemInfo.state = 0;
                    VipMgr.Instance.AddVipItem(itemInfo);
                }
            }

            //当前VIP页
            if(App.game.localUserData.Vip == 0) {
                VipMgr.Instance.CurVipPage = App.game.localUserData.Vip + 1;
            }else {
                VipMgr.Instance.CurVipPage = App.game.localUserData.Vip;
            }
            // Only an open VIP frame is refreshed. Otherwise the manager's data waits until the
            // frame reads it.
            if(VipFrame.Instance != null) {
                VipFrame.Instance.UpdateCurVipInfo();
            }

            Debuger.Log("FindGiftVipResponse");
        }

        //领取VIP奖励
        public static void ReceiveVipGift(int level) {
            // Requests the gift for one VIP level under sub-id 11. The level is sent as passed.
            ConnectingFrame.StartConnect(string.Empty);
            ReceiveVipGift msg = new ReceiveVipGift();
            msg.level = level;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,11), 
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("ReceiveVipGift");
        }
        /// <summary>
        /// Changes the local claim state only when the reply's state flag is true. A false reply
        /// just ends the wait and logs.
        /// </summary>
        public static void ReceiveVipGiftResponse(NetMsg msg) {
            ConnectingFrame.EndConnect();
            ReceiveVipGiftResponse response = SysUtil.DeserializeProtobuf<ReceiveVipGiftResponse>(msg.Value);

            if(response.state) {
                VipMgr.Instance.UpdateState();
                // The button refresh is skipped when the VIP frame is closed.
                if(VipFrame.Instance != null) {
                    VipFrame.Instance.UpdateButtonState();
                }
            }
            Debuger.Log("ReceiveVipGiftResponse");
        }

        //==========================招财猫===========================

        //查询招财猫
        public static void SendCatShow() {
            // Sends the lucky cat query under sub-id 21. ResponseCatShow opens the frame with the
            // returned values.
            ConnectingFrame.StartConnect(string.Empty);
            CatShow msg = new CatShow();
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,21), 
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendCatShow");
        }

        /// <summary>
        /// Registers and shows the LuckyCat frame, then initialises it with level, experience and
        /// the two purchase values from the reply.
        /// </summary>
        public static void ResponseCatShow(NetMsg msg) {
            ConnectingFrame.EndConnect();
            CatShowResponse catShowResponse = SysUtil.DeserializeProtobuf<CatShowResponse>(msg.Value);

            LuckyCatFrame.Register();
            App.game.guiMgr.ShowFrame("LuckyCat");
            // Runs after ShowFrame, so Init works on the instance that Register created.
            LuckyCatFrame.Instance.Init(catShowResponse.level, catShowResponse.exp, catShowResponse.gold_purchase, catShowResponse.pet_purchase);

            Debuger.Log("ResponseCatShow");
        }

        //购买畅玩卡
        public static void SendCatPurchase(CatType type) {
            // Sends the selected CatType under sub-id 23.
            ConnectingFrame.StartConnect(string.Empty);
            CatPurchase msg = new CatPurchase();
            msg.type = type;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,23), 
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendCatPurchase");
        }

        /// <summary>
        /// Passes the purchase multiple to LuckyCatFrame.Instance. This expects that frame to exist
        /// already, which ResponseCatShow arranges.
        /// </summary>
        public static void ResponseCatPurchase(NetMsg msg) {
            ConnectingFrame.EndConnect();
            CatPurchaseResponse response = SysUtil.DeserializeProtobuf<CatPurchaseResponse>(msg.Value);

            LuckyCatFrame.Instance.CatPay(response.multiple);
            Debuger.Log("ResponseCatPurchase");
        }

        //========================好运抽奖==========================

        public enum OpenTreasureTypeE                   //抽奖类型
        {
            /// <summary>
            /// These values are sent as ints in FindLucky and ReceiveLucky. The type field of their
            /// replies is compared against the same numbers.
            /// </summary>
            EquipActivity = 1,
            PetActivity = 2,
            Normal = 3,
            EquipCostRes = 4,
            PetCostDiamond = 5,    //宠物消耗钻石
            PetCostRes = 6,        //宠物消耗资源 
        } 


        //查询好运抽奖
        public static void SendFindLucky(OpenTreasureTypeE type) {
            // Queries one draw type under sub-id 32. The enum value is sent as its int.
            ConnectingFrame.StartConnect(string.Empty);
            FindLucky msg = new FindLucky();
            msg.type = (int)type;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,32),
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendFindLucky");
        }


        
        /// <summary>
        /// Decodes a draw query reply, updates the two activity flags, then branches on the reply
        /// type. Each branch opens the equip or pet treasure frame if it is not already open and
        /// fills its timers and free states. The two activity branches first parse the JSON in
        /// luckys into frame fields. Reply types with no branch (Normal, PetCostDiamond) only
        /// update the flags and log.
        /// </summary>
        public static void ResponseFindLucky(NetMsg msg) {
            ConnectingFrame.EndConnect();
            FindLuckyResponse findLuckyResponse = SysUtil.DeserializeProtobuf<FindLuckyResponse>(msg.Value);
            equipActivityOpen = findLuckyResponse.equip_activity;
            petActivityOpen = findLuckyResponse.pet_activity;
            // The literal 1 is OpenTreasureTypeE.EquipActivity.
            if (findLuckyResponse.type == 1) //装备活动
            {
                // Registers and shows the frame only when none is open, so a second reply reuses
                // the existing instance and its fields.
                if (OpenTreasureFrame.Instance == null) {
                    OpenTreasureFrame.Register();
                    App.game.guiMgr.ShowFrame("OpenTreasure");
                }
                // 活动数据 规则说明数据以及活动英雄数据
				if(findLuckyResponse.luckys != null && !string.IsNullOrEmpty(findLuckyResponse.luckys)) {
                    // Only the first activity in the array is read. Any further elements are
                    // ignored.
                    JSONArray activity = JSONArray.Parse(findLuckyResponse.luckys);
                    if (activity.Length > 0) {
                        JSONObject activityObj = JSONObject.Parse(activity[0].ToString());
                        int actId = (int)activityObj.GetNumber("id");
                        long beginDate = (long)activityObj.GetNumber("begin_date");
                        long endDate = (long)activityObj.GetNumber("end_date");
                        JSONObject content = activityObj.GetObject("content");
                        // The currency and the two prices arrive as JSON strings and are parsed to
                        // ints. Int32.Parse throws if any of them is not a plain integer.
                        int currency_ = Int32.Parse(content.GetString("currency"));
                        int one_price_ = Int32.Parse(content.GetString("one_price"));
                        int ten_price_ = Int32.Parse(content.GetString("ten_price"));
                        string actName = content.GetString("name");
                        string base_pic_ = content.GetString("base_pic");
                        string summary = content.GetString("summary");

                        JSONArray allItemInfo = content.GetArray("items");
                        string itemList = string.Empty;
                        // Keeps only items whose second '|' field equals the player's career. A
                        // comma follows each kept item except one at the last index. For example,
                        // with career 1, the items a|1, b|2 and c|1 give "a|1,c|1".
                        for (int i = 0; i < allItemInfo.Length; i++) {
                            if (i == allItemInfo.Length - 1)                                      //只显示本职业的道具
                            {
                                if (Int32.Parse(allItemInfo[i].Str.Split('|')[1]) == App.game.localUserData.Career) {
                                    itemList += allItemInfo[i].Str;
                                }
                            }
                            else {
                                if (Int32.Parse(allItemInfo[i].Str.Split('|')[1]) == App.game.localUserData.Career) {
                                    itemList = itemList + allItemInfo[i].Str + ",";
                                }
                            }
                        }
                        string describe = content.GetString("describe");

                        JSONArray levelMap = activityObj.GetArray("level_map");

                        string oneTreasureDrop = string.Empty;
                        string tenTreasureDrop = string.Empty;

                        // Each level_map entry applies only if the player's level falls inside its
                        // level pair. Both ends of the range count.
                        for (int i = 0; i < levelMap.Length; i++) {
                            JSONObject levelObj = JSONObject.Parse(levelMap[i].ToString());
                            JSONArray level = levelObj.GetArray("level");
                            // Writes the lower bound of each bracket to the error log. This
                            // happens before the range test, so every bracket is logged.
                            Debuger.LogError(level[0].Str);
                            // For example, with a pair of 10 and 20, levels 10 to 20 match and
                            // level 21 does not. When several brackets match, their drop strings
                            // are appended one after another.
                            if (App.game.localUserData.Level >= int.Parse(level[0].Str) && App.game.localUserData.Level <= int.Parse(level[1].Str)) {
                                JSONArray one = levelObj.GetArray("one");
                                for (int index = 0; index < one.Length; index++) {
                                    // Each element of "one" is itself an array. Its values are
                                    // joined with commas, and the groups are separated by
                                    // semicolons. For example, [[1,2],[3,4]] becomes "1,2;3,4".
                                    JSONArray oneVal = JSONArray.Parse(one[index].ToString());
                                    for (int oneValIndex = 0; oneValIndex < oneVal.Length; oneValIndex++) {
                                        if (oneValIndex == oneVal.Length - 1) {
                                            oneTreasureDrop += oneVal[oneValIndex].Str;
                                        }
                                        else {
                                            oneTreasureDrop = oneTreasureDrop + oneVal[oneValIndex].Str + ",";
                                        }
                                    }
                                    if (index != one.Length - 1) {
                                        oneTreasureDrop += ";";
                                    }
                                }

                                // The ten-draw drops are built the same way into tenTreasureDrop.
                                JSONArray ten = levelObj.GetArray("ten");
                                for (int index = 0; index < ten.Length; index++) {
                                    JSONArray tenVal = JSONArray.Parse(ten[index].ToString());
                                    for (int tenValIndex = 0; tenValIndex < tenVal.Length; tenValIndex++) {
                                        if (tenValIndex == tenVal.Length - 1) {
                                            tenTreasureDrop += tenVal[tenValIndex].Str;
                                        }
                                        else {
                                            tenTreasureDrop = tenTreasureDrop + tenVal[tenValIndex].Str + ",";
                                        }
                                    }
                                    if (index != ten.Length - 1) {
                                        tenTreasureDrop += ";";
                                    }
                                }
                            }
                        }

                        // All parsed values are copied onto the frame before Init runs below, so
                        // Init sees the new activity data.
                        OpenTreasureFrame.Instance.currency = currency_;
                        OpenTreasureFrame.Instance.one_price = one_price_;
                        OpenTreasureFrame.Instance.ten_price = ten_price_;
                        OpenTreasureFrame.Instance.base_pic = base_pic_;
                        OpenTreasureFrame.Instance.begin_date = beginDate;
                        OpenTreasureFrame.Instance.end_date = endDate;
                        OpenTreasureFrame.Instance.summary = summary;
                        OpenTreasureFrame.Instance.describe = describe;
                        OpenTreasureFrame.Instance.itemsList = itemList;
                        OpenTreasureFrame.Instance.actName = actName;
                        OpenTreasureFrame.Instance.oneDrop = oneTreasureDrop;
                        OpenTreasureFrame.Instance.tenDrop = tenTreasureDrop;
                        OpenTreasureFrame.Instance.activityId = actId;
                    }
                }
                // Runs whether or not luckys contained data. The countdown and remaining draw
                // count are set after Init.
                OpenTreasureFrame.Instance.Init();
                OpenTreasureFrame.Instance.RemainTime = (int)findLuckyResponse.time;
                // Resetting NeedRefreshTime to 0 goes together with the new RemainTime from the
                // reply.
                OpenTreasureFrame.Instance.NeedRefreshTime = 0;
                OpenTreasureFrame.Instance.remainLuckTime = findLuckyResponse.number;

                // Both free flags are cleared for the equip activity. The frame is then told to
                // handle the reply as the Normal draw type, with the reply's free_state.
                OpenTreasure.Instance.SetIsFree(false);
                OpenTreasure.Instance.SetIsResFree(false);
                OpenTreasureFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.Normal, findLuckyResponse.free_state);
            }
            else if (findLuckyResponse.type == (int)OpenTreasureTypeE.PetCostRes) {
                if (PetOpenTreasureFrame.Instance == null) {
                    PetOpenTreasureFrame.Register();
                    App.game.guiMgr.ShowFrame("PetOpenTreasure");
                }
				PetOpenTreasureFrame.Instance.RemainTimeRes = (int)findLuckyResponse.time;
                PetOpenTreasureFrame.Instance.NeedRefreshTimeRes = 0;
                PetOpenTreasureFrame.Instance.RemainLuckTimeRes = findLuckyResponse.number;

                // Both pet free flags are set to true here. The PetActivity branch below sets them
                // to false.
                PetOpenTreasure.Instance.SetOneCostDiamondFree(true);
                PetOpenTreasure.Instance.SetOneCostResFree(true);
                PetOpenTreasureFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.PetCostRes, findLuckyResponse.free_state);
            }
            else if (findLuckyResponse.type == (int)OpenTreasureTypeE.PetActivity)//宠物活动
            {
                // Opens the pet frame only if none exists, matching the equip branch.
                if (PetOpenTreasureFrame.Instance == null) {
                    PetOpenTreasureFrame.Register();
                    App.game.guiMgr.ShowFrame("PetOpenTreasure");
                }

                // Parses the pet activity the same way as the equip activity. The difference is
                // that no item list is built, so the frame's item list is left as it was.
                if (findLuckyResponse.luckys != null && !string.IsNullOrEmpty(findLuckyResponse.luckys)) {
                    JSONArray activity = JSONArray.Parse(findLuckyResponse.luckys);
                    if (activity.Length > 0) {
                        JSONObject activityObj = JSONObject.Parse(activity[0].ToString());
                        // Writes the whole first activity object to the error log before its
                        // fields are read.
                        Debuger.LogError(activityObj.ToString());
                        int actId = (int)activityObj.GetNumber("id");
                        long beginDate = (long)activityObj.GetNumber("begin_date");
                        long endDate = (long)activityObj.GetNumber("end_date");
                        JSONObject content = activityObj.GetObject("content");
                        int currency_ = Int32.Parse(content.GetString("currency"));
                        int one_price_ = Int32.Parse(content.GetString("one_price"));
                        int ten_price_ = Int32.Parse(content.GetString("ten_price"));
                        string actName = content.GetString("name");
                        string base_pic_ = content.GetString("base_pic");
                        string summary = content.GetString("summary");
                        string describe = content.GetString("describe");
                        JSONArray levelMap = activityObj.GetArray("level_map");

                        string oneTreasureDrop = string.Empty;
                        string tenTreasureDrop = string.Empty;

                        for (int i = 0; i < levelMap.Length; i++) {
                            JSONObject levelObj = JSONObject.Parse(levelMap[i].ToString());
                            JSONArray level = levelObj.GetArray("level");
                            if (App.game.localUserData.Level >= int.Parse(level[0].Str) && App.game.localUserData.Level <= int.Parse(level[1].Str)) {
                                JSONArray one = levelObj.GetArray("one");
                                for (int index = 0; index < one.Length; index++) {
                                    JSONArray oneVal = JSONArray.Parse(one[index].ToString());
                                    for (int oneValIndex = 0; oneValIndex < oneVal.Length; oneValIndex++) {
                                        if (oneValIndex == oneVal.Length - 1) {
                                            oneTreasureDrop += oneVal[oneValIndex].Str;
                                        }
                                        else {
                                            oneTreasureDrop = oneTreasureDrop + oneVal[oneValIndex].Str + ",";
                                        }
                                    }
                                    if (index != one.Length - 1) {
                                        oneTreasureDrop += ";";
                                    }
                                }

                                JSONArray ten = levelObj.GetArray("ten");
                                for (int index = 0; index < ten.Length; index++) {
                                    JSONArray tenVal = JSONArray.Parse(ten[index].ToString());
                                    for (int tenValIndex = 0; tenValIndex < tenVal.Length; tenValIndex++) {
                                        if (tenValIndex == tenVal.Length - 1) {
                                            tenTreasureDrop += tenVal[tenValIndex].Str;
                                        }
                                        else {
                                            tenTreasureDrop = tenTreasureDrop + tenVal[tenValIndex].Str + ",";
                                        }
                                    }
                                    if (index != ten.Length - 1) {
                                        tenTreasureDrop += ";";
                                    }
                                }
                            }
                        }
                        // Fields are copied before InitStart so the frame starts from the new
                        // activity data.
                        PetOpenTreasureFrame.Instance.currency = currency_;
                        PetOpenTreasureFrame.Instance.one_price = one_price_;
                        PetOpenTreasureFrame.Instance.ten_price = ten_price_;
                        PetOpenTreasureFrame.Instance.base_pic = base_pic_;
                        PetOpenTreasureFrame.Instance.begin_date = beginDate;
                        PetOpenTreasureFrame.Instance.end_date = endDate;
                        PetOpenTreasureFrame.Instance.summary = summary;
                        PetOpenTreasureFrame.Instance.describe = describe;
                        PetOpenTreasureFrame.Instance.actName = actName;
                        PetOpenTreasureFrame.Instance.oneDrop = oneTreasureDrop;
                        PetOpenTreasureFrame.Instance.tenDrop = tenTreasureDrop;
                        PetOpenTreasureFrame.Instance.activityId = actId;
                    }
                }
                // InitStart runs even when luckys was empty. The timers below are set after it.
                PetOpenTreasureFrame.Instance.InitStart();

                PetOpenTreasure.Instance.SetOneCostDiamondFree(false);
                PetOpenTreasure.Instance.SetOneCostResFree(false);
                // The same time and number from the reply are written to both the diamond and the
                // resource timers.
                PetOpenTreasureFrame.Instance.RemainTimeDia = (int)findLuckyResponse.time;
                PetOpenTreasureFrame.Instance.NeedRefreshTimeDia = 0;
                PetOpenTreasureFrame.Instance.RemainLuckTimeDia = findLuckyResponse.number;

                // The frame is updated twice, first as PetCostDiamond and then as PetCostRes, each
                // right after its timer fields are set.
                PetOpenTreasureFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.PetCostDiamond, findLuckyResponse.free_state);
                PetOpenTreasureFrame.Instance.RemainTimeRes = (int)findLuckyResponse.time;
                PetOpenTreasureFrame.Instance.NeedRefreshTimeRes = 0;
                PetOpenTreasureFrame.Instance.RemainLuckTimeRes = findLuckyResponse.number;

                PetOpenTreasureFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.PetCostRes, findLuckyResponse.free_state);
            }
            else if (findLuckyResponse.type == (int)OpenTreasureTypeE.EquipCostRes)               //消耗资源
            {
                // The resource-cost equip draw only refreshes timers and free flags. The activity
                // fields filled by an earlier EquipActivity reply are kept.
                if (OpenTreasureFrame.Instance == null) {
                    OpenTreasureFrame.Register();
                    App.game.guiMgr.ShowFrame("OpenTreasure");
                }

                OpenTreasureFrame.Instance.RemainTime = (int)findLuckyResponse.time;
                OpenTreasureFrame.Instance.NeedRefreshTime = 0;
                OpenTreasureFrame.Instance.remainLuckTime = findLuckyResponse.number;

                // Clears both equip free flags, in the reverse order of the EquipActivity branch,
                // before notifying the frame as EquipCostRes.
                OpenTreasure.Instance.SetIsResFree(false);
                OpenTreasure.Instance.SetIsFree(false);
                OpenTreasureFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.EquipCostRes, findLuckyResponse.free_state);
            }
            Debuger.Log("ResponseFindLucky");
        }


        //领取
        public static void SendReceiveLucky(OpenTreasureTypeE type, bool isTen, int id) {
            ConnectingFrame.StartConnect(string.Empty);
            ReceiveLucky msg = new ReceiveLucky();
            msg.id = id;
            msg.type = (int)type;
            msg.ten = isTen;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,34), 
                data);
            App.game.netMgr.SendMsg(netMsg);
            Debuger.Log("SendReceiveLucky");
        }

        /// <summary>
        /// Does not end the wait indicator until after the result is dispatched, so it stays up
        /// while the effect frame or pet frame handles the rewards.
        /// </summary>
        public static void ResponseReceiveLucky(NetMsg msg) {
            ReceiveLuckyResponse receiveLuckyResponse = SysUtil.DeserializeProtobuf<ReceiveLuckyResponse>(msg.Value);
            // Three parallel arrays sized to the reward list. Index i in each holds the id, type
            // and count of the same reward.
            int[] gain_id_list = new int[receiveLuckyResponse.list.Count];
            ItemType[] gain_type_list = new ItemType[receiveLuckyResponse.list.Count];
            int[] gain_number_list = new int[receiveLuckyResponse.list.Count];
            for (int i = 0; i < receiveLuckyResponse.list.Count; i++) {
                gain_id_list[i] = receiveLuckyResponse.list[i].item_id;
                gain_type_list[i] = receiveLuckyResponse.list[i].type;
                gain_number_list[i] = receiveLuckyResponse.list[i].num;
            }
            // The literal 3 is OpenTreasureTypeE.Normal. The effect frame is registered on first
            // use, and the equip frame's activityId is passed along.
            if (receiveLuckyResponse.type == 3)                                            //普通抽奖
            {
                if (OpenTreasureEffectFrame.Instance == null)
                {
                    OpenTreasureEffectFrame.Register(true);
                }
                OpenTreasureFrame.Instance.RemainTime = (int)receiveLuckyResponse.time;//后端要求先走动画啊再刷新界面
                OpenTreasureEffectFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.Normal, gain_type_list, gain_id_list, gain_number_list, OpenTreasureFrame.Instance.activityId);
            }
            else if (receiveLuckyResponse.type == (int)OpenTreasureTypeE.PetCostRes)       //宠物消耗资源
            {
                PetOpenTreasureFrame.Instance.RemainTimeRes = (int)receiveLuckyResponse.time;//后端要求先走动画啊再刷新界面
                // The pet branches pass the literal 5 as the last argument. The equip branches
                // pass OpenTreasureFrame.Instance.activityId instead.
                PetOpenTreasureFrame.Instance.ResponseReceiveLucky(MsgGift.OpenTreasureTypeE.PetCostRes, gain_type_list, gain_id_list, gain_number_list, 5);
            }
            else if (receiveLuckyResponse.type == (int)OpenTreasureTypeE.PetCostDiamond)   //宠物消耗钻石
            {
                PetOpenTreasureFrame.Instance.RemainTimeDia = (int)receiveLuckyResponse.time;//后端要求先走动画啊再刷新界面
                PetOpenTreasureFrame.Instance.ResponseReceiveLucky(MsgGift.OpenTreasureTypeE.PetCostDiamond, gain_type_list, gain_id_list, gain_number_list, 5);
            }
            else if (receiveLuckyResponse.type == (int)OpenTreasureTypeE.EquipCostRes)     //装备活动消耗资源
            {
                // Same handling as the Normal branch, reported to the effect frame as
                // EquipCostRes.
                if (OpenTreasureEffectFrame.Instance == null)
                {
                    OpenTreasureEffectFrame.Register(true);
                }
                OpenTreasureFrame.Instance.RemainTime = (int)receiveLuckyResponse.time;
                OpenTreasureEffectFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.EquipCostRes, gain_type_list, gain_id_list, gain_number_list, OpenTreasureFrame.Instance.activityId);
            }
            else if (receiveLuckyResponse.type == (int)OpenTreasureTypeE.EquipActivity)     //装备活动钻石
            {
                if (OpenTreasureEffectFrame.Instance == null)
                {
                    OpenTreasureEffectFrame.Register(true);
                }
                OpenTreasureFrame.Instance.RemainTime = (int)receiveLuckyResponse.time;//后端要求先走动画啊再刷新界面
                OpenTreasureEffectFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.EquipActivity, gain_type_list, gain_id_list, gain_number_list, OpenTreasureFrame.Instance.activityId);
            }
            else if (receiveLuckyResponse.type == (int)OpenTreasureTypeE.PetActivity)     //宠物活动
            {
                // The pet activity reply updates only the diamond timer before the pet frame
                // handles the rewards.
                PetOpenTreasureFrame.Instance.RemainTimeDia = (int)receiveLuckyResponse.time;//后端要求先走动画啊再刷新界面
                PetOpenTreasureFrame.Instance.ResponseReceiveLucky(MsgGift.OpenTreasureTypeE.PetActivity, gain_type_list, gain_id_list, gain_number_list, 5);
            }
            Debuger.Log("ResponseReceiveLucky");
            // Ended only after all branches; a reply type with no matching branch just logs and
            // ends the wait.
            ConnectingFrame.EndConnect();
        }

        //领取抽奖
        public static void SendReceiveNormalLucky(int id, bool isTen) { 
            // Sends the draw by table id under sub-id 45. No draw type is sent; the reply handler
            // derives the type from the returned id.
            ConnectingFrame.StartConnect(string.Empty);
            ReceiveNormalLucky msg = new ReceiveNormalLucky();
            msg.id = id;
            msg.ten = isTen;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,45),
                data);
            App.game.netMgr.SendMsg(netMsg);
            Debuger.Log("SendReceiveNormalLucky");
        }
        //领取抽奖
        public static void ResponseReceiveNormalLucky(NetMsg msg) { 
            ReceiveNormalLuckyResponse receiveLuckyResponse = SysUtil.DeserializeProtobuf<ReceiveNormalLuckyResponse>(msg.Value);
            // Parallel arrays indexed the same way as in ResponseReceiveLucky.
            int[] gain_id_list = new int[receiveLuckyResponse.items.Count];
            ItemType[] gain_type_list = new ItemType[receiveLuckyResponse.items.Count];
            int[] gain_number_list = new int[receiveLuckyResponse.items.Count];
            for(int i = 0; i < receiveLuckyResponse.items.Count; i++) {
                gain_id_list[i] = receiveLuckyResponse.items[i].item_id;
                gain_type_list[i] = receiveLuckyResponse.items[i].type;
                gain_number_list[i] = receiveLuckyResponse.items[i].num;
            }
            // The table row for receiveLuckyResponse.id decides the branch. Its type value is
            // compared against the OpenTreasureTypeE numbers.
            int type = s_treasure_huodong_info.GetDataById(receiveLuckyResponse.id).type;
            if(type == (int)OpenTreasureTypeE.Normal) {
                if (OpenTreasureEffectFrame.Instance == null) {
                    OpenTreasureEffectFrame.Register(true);
                }
                // currentId is set before ResponseFindLucky, so the effect frame already knows
                // which draw produced these rewards.
                OpenTreasureEffectFrame.Instance.currentId = receiveLuckyResponse.id;
                OpenTreasureEffectFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.Normal, gain_type_list, gain_id_list, gain_number_list, OpenTreasureFrame.Instance.activityId);
            }
            else if(type == (int)OpenTreasureTypeE.PetCostRes) {
                // The pet branches pass the returned id as the last argument, where
                // ResponseReceiveLucky passes the literal 5.
                PetOpenTreasureFrame.Instance.ResponseReceiveLucky(MsgGift.OpenTreasureTypeE.PetCostRes, gain_type_list, gain_id_list, gain_number_list, receiveLuckyResponse.id);
            }
            else if(type == (int)OpenTreasureTypeE.PetCostDiamond) {
                PetOpenTreasureFrame.Instance.ResponseReceiveLucky(MsgGift.OpenTreasureTypeE.PetCostDiamond, gain_type_list, gain_id_list, gain_number_list, receiveLuckyResponse.id);
            }
            else if(type == (int)OpenTreasureTypeE.EquipCostRes) {
                if (OpenTreasureEffectFrame.Instance == null) {
                    OpenTreasureEffectFrame.Register(true);
                }
                OpenTreasureEffectFrame.Instance.currentId = receiveLuckyResponse.id;
                OpenTreasureEffectFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.EquipCostRes, gain_type_list, gain_id_list, gain_number_list, OpenTreasureFrame.Instance.activityId);
            }
            else if(type == (int)OpenTreasureTypeE.EquipActivity) {
                if (OpenTreasureEffectFrame.Instance == null) {
                    OpenTreasureEffectFrame.Register(true);
                }
                OpenTreasureEffectFrame.Instance.currentId = receiveLuckyResponse.id;
                OpenTreasureEffectFrame.Instance.ResponseFindLucky(MsgGift.OpenTreasureTypeE.EquipActivity, gain_type_list, gain_id_list, gain_number_list, OpenTreasureFrame.Instance.activityId);
            }
            else if(type == (int)OpenTreasureTypeE.PetActivity) {
                PetOpenTreasureFrame.Instance.ResponseReceiveLucky(MsgGift.OpenTreasureTypeE.PetActivity, gain_type_list, gain_id_list, gain_number_list, receiveLuckyResponse.id);
            }
            // After dispatch, each treasure frame that is open refreshes its usage info. This
            // happens whichever type was handled.
            if(PetOpenTreasureFrame.Instance != null) {
                PetOpenTreasureFrame.Instance.UpdateUseInfo();
            }
            if(OpenTreasureFrame.Instance != null) {
                OpenTreasureFrame.Instance.UpdateUseInfo();
            }
            Debuger.Log("ResponseReceiveLucky");
            // The wait indicator is ended last, after the frames have been updated.
            ConnectingFrame.EndConnect();
        }
        
        //==========================特权卡===========================

        //查询特权卡信息
        public static void SendPrivilegeCardShow() {
            // Sends the privilege card query under sub-id 36.
            ConnectingFrame.StartConnect(string.Empty);
            PrivilegeCardShow msg = new PrivilegeCardShow();
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,36), 
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendPrivilegeCardShow");
        }

        /// <summary>
        /// Opens the Privileged frame, replaces its card list with the id and time of each card in
        /// the reply, then initialises it.
        /// </summary>
        public static void ResponsePrivilegeCardShow(NetMsg msg) {
            ConnectingFrame.EndConnect();
            PrivilegeCardShowResponse privilegeCardShowResponse = SysUtil.DeserializeProtobuf<PrivilegeCardShowResponse>(msg.Value);

            PrivilegedFrame.Register();
            App.game.guiMgr.ShowFrame("Privileged");
            // The list is cleared first, so each reply replaces the previous cards instead of
            // adding to them.
            PrivilegedFrame.Instance.privilegedInfoList.Clear();
            for (int i = 0; i < privilegeCardShowResponse.list.Count; i++) {
                PrivilegedFrame.PrivilegedInfoS info ;
                info = new PrivilegedFrame.PrivilegedInfoS();
                info.id = privilegeCardShowResponse.list[i].id;
                info.time = privilegeCardShowResponse.list[i].time;
                
                PrivilegedFrame.Instance.privilegedInfoList.Add(info);
            }
            // Init runs only after the list is complete, so it sees every card from this reply.
            PrivilegedFrame.Instance.Init();

            Debuger.Log("ResponsePrivilegeCardShow");
        }

        //==========================活动积分===========================

        //查询活动积分
        public static void SendActivityIntegral(IntegralType type) {
            // Sends the query for one IntegralType under sub-id 39.
            ConnectingFrame.StartConnect(string.Empty);
            ActivityIntegral msg = new ActivityIntegral();
            msg.type = type;
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25,39), 
                data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("SendActivityIntegral");
        }

        /// <summary>
        /// Logs the reply's time window and passes the whole response to
        /// onActivityIntegralResponse. No frame is opened here.
        /// </summary>
        public static void ResponseActivityIntegral(NetMsg msg) {
            ConnectingFrame.EndConnect();
            ActivityIntegralResponse activityIntegralResponse = SysUtil.DeserializeProtobuf<ActivityIntegralResponse>(msg.Value);
            Debuger.Log("------> " + activityIntegralResponse.start_time + " , " + activityIntegralResponse.end_time);
            // The null check lets the reply be handled safely when no listener is set; the data is
            // then only logged.
            if (onActivityIntegralResponse != null) {
                onActivityIntegralResponse(activityIntegralResponse);
            }

            Debuger.Log("ReceiveActivityIntegralResponse");
        }

        //====================招财神==========================
        //查询
        public static void SendGoldDrawShow() {
            // Sends the gold draw query under sub-id 41. ResponseGoldDrawShow opens the frame.
            ConnectingFrame.StartConnect(string.Empty);
            GoldDrawShow msg = new GoldDrawShow();
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25, 41), data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("sendGoldDrawShow");
        }
        /// <summary>
        /// Registers the LuckyRunner frame with false, shows it, then initialises it with the daily
        /// count and position from the reply.
        /// </summary>
        public static void ResponseGoldDrawShow(NetMsg msg) {

            ConnectingFrame.EndConnect();
            GoldDrawShowResponse response = SysUtil.DeserializeProtobuf<GoldDrawShowResponse>(msg.Value);
            LuckyRunnerFrame.Register(false);
            App.game.guiMgr.ShowFrame("LuckyRunner");
            LuckyRunnerFrame.Instance.Init(response.daily_count, response.position);
            Debuger.Log("ResponseGoldDrawShow");
        }
        //发送龙珠
        public static void SendGoldDRaw() {
            // Sends a draw request with no fields under sub-id 43.
            ConnectingFrame.StartConnect(string.Empty);
            GoldDraw msg = new GoldDraw();
            byte[] data = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg netMsg = new NetMsg(
                SysUtil.MsgIdSplice(25, 43), data);
            App.game.netMgr.SendMsg(netMsg);

            Debuger.Log("sendGoldDraw");
        }
        /// <summary>
        /// Hands the gold and position from the reply to LuckyRunnerFrame.StartGoldDraw. This
        /// expects the frame opened by ResponseGoldDrawShow to still exist.
        /// </summary>
        public static void ResponseGoldDraw(NetMsg msg) {

            ConnectingFrame.EndConnect();
            GoldDrawResponse response = SysUtil.DeserializeProtobuf<GoldDrawResponse>(msg.Value);
            LuckyRunnerFrame.Instance.StartGoldDraw(response.gold, response.position);
            Debuger.Log("ResponseGoldDraw");
        }
    }
}
