/*
 * Handles the client side of the equipment and gem network exchanges. Each Send method shows the
 * connecting indicator, serializes a protobuf request and sends it, and the matching Response
 * method hides the indicator, deserializes the reply and updates EquipMgr, BagMgr or the open
 * equipment frames. ResponseFindRoleEquip rebuilds the role, pet and promotable equipment lists.
 * It then opens the equipment frame on the tab chosen by EquipMgr.mEquipType, and that tab may
 * send a devour or gild summary request. The static IsOpenEquipFrame flag carries the caller's
 * choice from SendFindRoleEquip to the reply handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using equip;

namespace Seed
{
    internal class MsgEquipment
    {
        /// <summary>
        /// Set by SendFindRoleEquip and read when the reply arrives. When false, the reply only
        /// refreshes strength data and worn slots, and the frame is not built or shown.
        /// </summary>
        public static bool IsOpenEquipFrame = false;

        /// <summary>
        /// Records whether the reply should open the equipment frame, then requests every equipped
        /// item for the role and the pet. Passing false refreshes the data without opening any UI.
        /// </summary>
        public static void SendFindRoleEquip(bool isOpenEquip = true)
        {
            IsOpenEquipFrame = isOpenEquip;
            // Each Send method here starts the connecting indicator, and its Response method ends
            // it before reading the reply.
            ConnectingFrame.StartConnect(string.Empty);
            equip.FindRoleEquip equip = new FindRoleEquip();
            byte[] data = SysUtil.GetByteFromProtoBuf(equip);
            // The pair given to MsgIdSplice selects the request type. Every equipment request in
            // this class uses 12 as its first value, and the gem requests use 28.
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 0), data);
            App.game.netMgr.SendMsg(msg);
        }


        /// <summary>
        /// Runs in two stages. Strength unlock data and worn slots are always updated. Only when
        /// IsOpenEquipFrame is set does it rebuild the equipment lists and open the frame on the
        /// current tab.
        /// </summary>
        public static void ResponseFindRoleEquip(NetMsg msg)
        {

            Debuger.Log("ResponseFindRoleEquip");
            ConnectingFrame.EndConnect();

            FindRoleEquipResponse ret = new FindRoleEquipResponse();
            ret = SysUtil.DeserializeProtobuf<FindRoleEquipResponse>(msg.Value);

            Debuger.Log("ResponseFindRoleEquip Count : " + ret.list.Count);

            //装备强化功能解锁等级
            EquipMgr.InitRoleEquipStrength(ret);
            // The worn pieces by slot, for the bag and the role's model.
            foreach (equip.EquipInfo worn in ret.list)
            {
                // Each worn piece is stored under the smalltype from its item table row. This
                // keeps the bag and model in step even when the frame is not opened.
                BagMgr.SetRoleEquipId(s_item_info.GetDataById(worn.item_id).smalltype, worn.item_id);
            }

            if (!IsOpenEquipFrame)
                return;

            s_item_info.s_item_info_data item_info = null;
            // The role list is cleared before it is rebuilt, so a repeated request does not add
            // the same pieces twice.
            EquipMgr.Instance.ResetRoleEquips();
            // The promote list is cleared only here, before the role loop. The pet loop below adds
            // to the same list, so it ends up holding both role and pet pieces.
            EquipMgr.Instance.ResetPromoteEquips();
            List<s_equip_synthesis_info.s_equip_synthesis_info_data> list = null;
            for (int i = 0; i < ret.list.Count; i++)
            {
                equip.EquipInfo equipInfo = ret.list[i];
                // This is the client-side EquipInfo, filled from the protobuf equip.EquipInfo with
                // the item id, strength level and each inlaid stone's slot and item.
                EquipInfo e = new EquipInfo();
                e.itemId = equipInfo.item_id;          //装备i    
                e.powerLv = equipInfo.power_lv;           //已强化等级       
                for (int j = 0; j < equipInfo.stones.Count; j++)
                {
                    EquipJewelInlay j1 = new EquipJewelInlay();
                    j1.pos = equipInfo.stones[j].position_index;
                    j1.itemId = equipInfo.stones[j].item_id;
                    e.jewelList.Add(j1);
                }
                EquipMgr.Instance.AddRoleEquipItem(e);

                item_info = s_item_info.GetDataById(e.itemId);//装备信息
                if (item_info.quality == 5 || item_info.quality == 4)//橙色或红色装备才具有进阶功能
                {
                    // A piece counts as promotable only if the synthesis table has a row whose
                    // equipId1 equals its item id. For example, a quality 5 item 3001 with no such
                    // row is left out.
                    list = s_equip_synthesis_info.GetDataByQuery(new string[] { "equipId1" }, new string[] { "==" }, new string[] { e.itemId.ToString() });
                    if (list.Count > 0)
                    {
                        EquipMgr.Instance.AddPromoteEquipItem(e);
                    }
                }
            }

            // Pet equipment goes through the same conversion and promotion check, but into its own
            // list, which is cleared here.
            EquipMgr.Instance.ResetPetEquips();
            for (int i = 0; i < ret.pet_list.Count; i++)
            {
                equip.EquipInfo equipInfo = ret.pet_list[i];
                EquipInfo e = new EquipInfo();
                e.itemId = equipInfo.item_id;          //装备i    
                e.powerLv = equipInfo.power_lv;           //已强化等级       
                for (int j = 0; j < equipInfo.stones.Count; j++)
                {
                    EquipJewelInlay j1 = new EquipJewelInlay();
                    j1.pos = equipInfo.stones[j].position_index;
                    j1.itemId = equipInfo.stones[j].item_id;
                    e.jewelList.Add(j1);
                }
                EquipMgr.Instance.AddPetEquipItem(e);

                item_info = s_item_info.GetDataById(e.itemId);//装备信息
                if (item_info.quality == 5 || item_info.quality == 4)//橙色或红色装备才具有进阶功能
                {
                    list = s_equip_synthesis_info.GetDataByQuery(new string[] { "equipId1" }, new string[] { "==" }, new string[] { e.itemId.ToString() });
                    if (list.Count > 0)
                    {
                        // Pet pieces that qualify join the role pieces in the shared promote list.
                        EquipMgr.Instance.AddPromoteEquipItem(e);
                    }
                }
            }

            // Integer division keeps only the tens part. For example, a role_receive_lv of 35
            // gives 3, and the remainder 5 is not used here.
            EquipMgr.Instance.HasGetAllAwardRank = ret.role_receive_lv / 10;     //剩余预留：半位-1未领取，整位1-已领取。
            EquipMgr.Instance.HasGetPetAllAwardRank = ret.pet_receive_lv / 10; ;     //剩余预留：半位-1未领取，整位1-已领取。

            // If the frame does not exist yet, it is registered and shown first, so the tab code
            // below can use EquipmentFrame.Instance and Equipment.Instance.
            if (EquipmentFrame.Instance == null)
            {
                EquipmentFrame.Register();
                App.game.guiMgr.ShowFrame("Equipment", false);
            }
            // Cleared before a tab is chosen. On the devour tab, the branch below then asks for
            // the refine summary again.
            EquipMgr.Instance.hadDevourInfo = false;
            // mEquipType picks the tab to show. A value that matches none of these branches
            // switches no tab, but UpdateUseInfo still runs.
            if (EquipMgr.Instance.mEquipType == EquipTypeE.Strength)//强化
            {
                EquipmentFrame.Instance.InitEquipStrength();
            }
            else if (EquipMgr.Instance.mEquipType == EquipTypeE.Promote)//进阶
            {
                EquipmentFrame.Instance.InitEquipPromote();
            }
            else if (EquipMgr.Instance.mEquipType == EquipTypeE.Jewel)//合成
            {
                Equipment.Instance.TapGroup.Items[3].OnActive(true);
                Equipment.Instance.TapGroup.OnSwitchLab(Equipment.Instance.TapGroup.Items[3]);//镶嵌
            }
            else if (EquipMgr.Instance.mEquipType == EquipTypeE.Devour)//吞噬
            {
                Equipment.Instance.TapGroup.Items[4].OnActive(true);
                Equipment.Instance.TapGroup.OnSwitchLab(Equipment.Instance.TapGroup.Items[4]);//吞噬
                // The devour tab needs the refine summary, which ResponseRefineSummary passes to
                // EquipMgr.
                SendRefineSummary();
            }
            else if (EquipMgr.Instance.mEquipType == EquipTypeE.Gild)//点金
            {
                Equipment.Instance.TapGroup.Items[5].OnActive(true);
                Equipment.Instance.TapGroup.OnSwitchLab(Equipment.Instance.TapGroup.Items[5]);//点金
                // The gild tab needs the gild summary, which ResponseGildSummary passes to
                // EquipMgr.
                SendGildSummary();
            }
            EquipmentFrame.Instance.UpdateUseInfo();
        }

        /// <summary>
        /// Asks the server to raise the strength level of one item by one step. The is_role flag is
        /// sent as given.
        /// </summary>
        public static void SendPowerEquip(int itemId, bool isRole)//强化
        {
            ConnectingFrame.StartConnect(string.Empty);
            equip.PowerEquip msgEquip = new PowerEquip();
            msgEquip.item_id = itemId;
            msgEquip.is_role = isRole;
            byte[] data = SysUtil.GetByteFromProtoBuf(msgEquip);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 2), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// The frame is told about the upgrade only when state is true. The strength sound plays
        /// whatever the result.
        /// </summary>
        public static void ResponsePowerEquip(NetMsg msg)
        {
            Debuger.Log("ResponsePowerEquip");
            ConnectingFrame.EndConnect();

            PowerEquipResponse ret = new PowerEquipResponse();
            ret = SysUtil.DeserializeProtobuf<PowerEquipResponse>(msg.Value);
            if (ret.state)
            {
                EquipmentFrame.Instance.ResponseStrength();
            }
            s_menu_playersound_info.s_menu_playersound_info_data data_sound = s_menu_playersound_info.GetDataById(15);
            string playersoundconfig = string.Empty;
            // Careers 1 to 4 each choose their own column of sound row 15. Any other value leaves
            // playersoundconfig as it was set above.
            switch (App.game.localUserData.Career)
            {
                case 1:
                    playersoundconfig = data_sound.houzi;
                    break;
                case 2:
                    playersoundconfig = data_sound.yaohu;
                    break;
                case 3:
                    playersoundconfig = data_sound.yutu;
                    break;
                case 4:
                    playersoundconfig = data_sound.kuangniu;
                    break;
                default:
                    break;
            }
            // Plays the chosen sound using the row's jilv value as the chance argument.
            App.game.sceneMgr.soundManager.PlaySoundbychance(playersoundconfig, data_sound.jilv, false);
        }

        /// <summary>
        /// One-key version of SendPowerEquip. It takes the same item id and is_role flag but uses
        /// its own message id.
        /// </summary>
        public static void SendOneKeyPowerEquip(int itemId, bool isRole)
        {
            ConnectingFrame.StartConnect(string.Empty);
            equip.OneKeyPower msgOneKey = new OneKeyPower();
            msgOneKey.item_id = itemId;
            msgOneKey.is_role = isRole;
            byte[] data = SysUtil.GetByteFromProtoBuf(msgOneKey);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 14), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Unlike ResponsePowerEquip, there is no state check: the frame always receives the
        /// returned power_lv, and the sound follows the same career rules.
        /// </summary>
        public static void ResponseOneKeyPowerEquip(NetMsg msg)
        {
            Debuger.Log("ResponseOneKeyPowerEquip");
            ConnectingFrame.EndConnect();

            OneKeyPowerResponse oneKeyPowerResponse = new OneKeyPowerResponse();
            oneKeyPowerResponse = SysUtil.DeserializeProtobuf<OneKeyPowerResponse>(msg.Value);
            EquipmentFrame.Instance.ResponseOneKeyStrength(oneKeyPowerResponse.power_lv);
            s_menu_playersound_info.s_menu_playersound_info_data data_sound = s_menu_playersound_info.GetDataById(15);
            string playersoundconfig = string.Empty;
            switch (App.game.localUserData.Career)
            {
                case 1:
                    playersoundconfig = data_sound.houzi;
                    break;
                case 2:
                    playersoundconfig = data_sound.yaohu;
                    break;
                case 3:
                    playersoundconfig = data_sound.yutu;
                    break;
                case 4:
                    playersoundconfig = data_sound.kuangniu;
                    break;
                default:
                    break;
            }
            App.game.sceneMgr.soundManager.PlaySoundbychance(playersoundconfig, data_sound.jilv, false);

        }

        /// <summary>
        /// Requests a promotion of the given item. Promotable items are those collected into
        /// EquipMgr's promote list by ResponseFindRoleEquip.
        /// </summary>
        public static void SendPromoteEquip(int itemId, bool isRole)
        {
            ConnectingFrame.StartConnect(string.Empty);
            equip.PromoteEquip msgPromote = new PromoteEquip();
            msgPromote.item_id = itemId;
            msgPromote.is_role = isRole;
            byte[] data = SysUtil.GetByteFromProtoBuf(msgPromote);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 7), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// The frame updates only when the server reports success. A failed promotion only ends the
        /// connecting indicator.
        /// </summary>
        public static void ResponsePromoteEquip(NetMsg msg)
        {
            Debuger.Log("ResponsePromoteEquip");
            ConnectingFrame.EndConnect();

            PromoteEquipResponse promoteResponse = new PromoteEquipResponse();
            promoteResponse = SysUtil.DeserializeProtobuf<PromoteEquipResponse>(msg.Value);
            if (promoteResponse.state)
            {
                EquipmentFrame.Instance.ResponseProtomeEquip();
            }
        }

        /// <summary>
        /// Claims the strength reward for the role or the pet, depending on isRole.
        /// </summary>
        public static void SendReceivePowerReward(bool isRole)
        {
            ConnectingFrame.StartConnect(string.Empty);
            equip.ReceivePowerReward power = new ReceivePowerReward();
            power.is_role = isRole;
            byte[] data = SysUtil.GetByteFromProtoBuf(power);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 16), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// The frame's award view updates only when state is true.
        /// </summary>
        public static void ResponseReceivePowerReward(NetMsg msg)//领取强化奖励返回
        {
            Debuger.Log("ResponseReceivePowerReward");
            ConnectingFrame.EndConnect();

            ReceivePowerRewardResponse receiveResponse = new ReceivePowerRewardResponse();
            receiveResponse = SysUtil.DeserializeProtobuf<ReceivePowerRewardResponse>(msg.Value);
            if (receiveResponse.state)
            {
                EquipmentFrame.Instance.ResponseStrengthAward();
            }
        }


        //打开钻石界面
        public static void OpenDiamondCompound()
        {
            if (EquipmentFrame.Instance == null)
            {
                EquipmentFrame.Register();
                App.game.guiMgr.ShowFrame("Equipment", false);
            }
            Equipment.Instance.TapGroup.Items[2].OnActive(true);
            Equipment.Instance.TapGroup.OnSwitchLab(Equipment.Instance.TapGroup.Items[2]);
            EquipmentFrame.Instance.UpdateUseInfo();
        }

        //合成
        public static void SendSynthesis(int type, int wantItemId, int num)
        {
            ConnectingFrame.StartConnect(string.Empty);

            //先清空
            if (BagFrame.Instance != null)
            {
                // While the bag frame is open, its list of newly added items is emptied first, so
                // only the items from this craft show up as new.
                ModulBagMgr.Instance.ClearAddBagItems();
            }

            stone.Synthesis synthesis = new stone.Synthesis();
            synthesis.type = type;
            synthesis.want_item_id = wantItemId;
            synthesis.number = num;
            byte[] data = SysUtil.GetByteFromProtoBuf(synthesis);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(28, 0), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// On success the result goes to the equipment frame if it exists, otherwise to the bag
        /// frame if that exists. If neither exists, the reply only ends the connecting indicator.
        /// </summary>
        public static void ResponseSynthesis(NetMsg msg)
        {
            Debuger.Log("ResponseReceivePowerReward");
            ConnectingFrame.EndConnect();

            stone.SynthesisResponse response = new stone.SynthesisResponse();
            response = SysUtil.DeserializeProtobuf<stone.SynthesisResponse>(msg.Value);

            if (response.state)
            {
                if (EquipmentFrame.Instance != null)
                {
                    EquipmentFrame.Instance.ResponseSynthesise();
                }
                else if (BagFrame.Instance != null)
                {
                    BagFrame.Instance.ResponseUseItem();
                }
            }
        }

        //摘除
        public static void SendRemoveJewel(bool isRole, int position, int positionIndex, int itemId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            stone.RemoveStone removeStone = new stone.RemoveStone();
            removeStone.is_role = isRole;
            removeStone.position = (PositionType)position;
            removeStone.position_index = positionIndex;
            byte[] data = SysUtil.GetByteFromProtoBuf(removeStone);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(28, 4), data);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseRemoveStone(NetMsg msg)
        {
            Debuger.Log("ResponseRemoveStone");
            ConnectingFrame.EndConnect();

            stone.RemoveStoneResponse removeResponse = new stone.RemoveStoneResponse();
            removeResponse = SysUtil.DeserializeProtobuf<stone.RemoveStoneResponse>(msg.Value);

            if (removeResponse.state)
            {
                EquipmentFrame.Instance.ResponseRemoveStone();
            }
        }

        /// <summary>
        /// Inlays the gem itemId into socket positionIndex of the equipment slot given by position,
        /// for the role or the pet.
        /// </summary>
        public static void SendSetStone(bool isRole, int position, int positionIndex, int itemId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            stone.SetStone setStone = new stone.SetStone();
            setStone.is_role = isRole;
            setStone.position = (PositionType)position;
            setStone.position_index = positionIndex;
            setStone.item_id = itemId;
            byte[] data = SysUtil.GetByteFromProtoBuf(setStone);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(28, 2), data);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseSetStone(NetMsg msg)
        {
            Debuger.Log("ResponseSetStone");
            ConnectingFrame.EndConnect();

            stone.SetStoneResponse setResponse = new stone.SetStoneResponse();
            setResponse = SysUtil.DeserializeProtobuf<stone.SetStoneResponse>(msg.Value);

            if (setResponse.state)
            {
                // The equipment frame refreshes only on success.
                EquipmentFrame.Instance.ResponseSetStone();
            }
        }


        //宝石合成
        public static void SendSynthesisStone(bool isRole, int position, int positionIndex, int toItemId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            stone.SynthesisStone synthesisStone = new stone.SynthesisStone();
            synthesisStone.is_role = isRole;
            synthesisStone.position = (PositionType)position;
            synthesisStone.position_index = positionIndex;
            synthesisStone.to_id = toItemId;
            byte[] data = SysUtil.GetByteFromProtoBuf(synthesisStone);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(28, 6), data);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseSynthesisStone(NetMsg msg)
        {
            Debuger.Log("ResponseSynthesisStone");
            ConnectingFrame.EndConnect();

            stone.SynthesisStoneResponse response = new stone.SynthesisStoneResponse();
            response = SysUtil.DeserializeProtobuf<stone.SynthesisStoneResponse>(msg.Value);

            if (response.state)
            {
                // The result goes to EquipJewelUpFrame, not to the equipment frame.
                EquipJewelUpFrame.Instance.ResponseJewelUp();
            }
        }

        //点金
        public static void SendGildSummary()
        {
            ConnectingFrame.StartConnect(string.Empty);
            equip.GildSummary gildSummary = new GildSummary();
            byte[] data = SysUtil.GetByteFromProtoBuf(gildSummary);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 23), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendGildSummary");
        }
        /// <summary>
        /// Passes the summary to EquipMgr without refreshing any frame.
        /// </summary>
        public static void ResponseGildSummary(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            GildSummaryResponse response = SysUtil.DeserializeProtobuf<GildSummaryResponse>(msg.Value);
            EquipMgr.Instance.AddGildInfoInRoleEquipInfoList(response);
            Debuger.Log("ResponseGildSummary");
        }
        /// <summary>
        /// pos is shifted by one before the cast. For example, pos 0 is sent as PositionType value
        /// 1.
        /// </summary>
        public static void SendGild(int pos)
        {
            ConnectingFrame.StartConnect(string.Empty);
            equip.Gild gild = new Gild();
            gild.position_type = (PositionType)(pos +1);
            byte[] data = SysUtil.GetByteFromProtoBuf(gild);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 25), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendGild");
        }
        /// <summary>
        /// Updates EquipMgr and the frame, then removes the player's current halo effect before
        /// calling ChangeSceneModel.
        /// </summary>
        public static void ResponseGild(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            GildResponse response = SysUtil.DeserializeProtobuf<GildResponse>(msg.Value);
            EquipMgr.Instance.GildUpdate(response);
            EquipmentFrame.Instance.UpdateUseInfo();
            //金装已变更,特效需要重新播放
            App.game.sceneMgr.effectManager.DestroyEffect(PlayerObject.CurSelfHaloId());
            App.game.localUserData.ChangeSceneModel();
            Debuger.Log("ResponseGild");
        }

        //吞噬
        public static void SendRefineSummary()
        {
            ConnectingFrame.StartConnect(string.Empty);
            equip.RefineSummary refineSummary = new RefineSummary();
            byte[] data = SysUtil.GetByteFromProtoBuf(refineSummary);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 18), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendRefineSummary");
        }
        public static void ResponseRefineSummary(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            RefineSummaryResponse response = SysUtil.DeserializeProtobuf<RefineSummaryResponse>(msg.Value);
            EquipMgr.Instance.AddDevourInfoInRoleEquipInfoList(response);
            Debuger.Log("ResponseRefineSummary");
        }
        /// <summary>
        /// Unlike SendGild, pos is cast to PositionType without an offset. Every entry of list is
        /// added to the request's items in order.
        /// </summary>
        public static void SendRefine(int pos,List<Refine.ItemInfo> list)
        {
            ConnectingFrame.StartConnect(string.Empty);
            equip.Refine refine = new Refine();
            refine.position_type = (PositionType)pos;
            for (int i = 0; i < list.Count; i++)
            {
                refine.items.Add(list[i]);
            }
            byte[] data = SysUtil.GetByteFromProtoBuf(refine);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(12, 20), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendRefine");

        }
        /// <summary>
        /// Stores the new experience and level returned by the server, then refreshes the frame. No
        /// state flag is checked.
        /// </summary>
        public static void ResponseRefine(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            RefineResponse response = SysUtil.DeserializeProtobuf<RefineResponse>(msg.Value);
            EquipMgr.Instance.RefineUpdate(response.new_exp, response.new_level);
            EquipmentFrame.Instance.UpdateUseInfo();
            Debuger.Log("ResponseRefine");
        }
    }
}
