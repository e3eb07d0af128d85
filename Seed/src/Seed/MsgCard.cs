/*
 * Sends card, banquet and partner requests under message group 24 and applies the replies to the
 * shared CardMgr.Instance state and to the card frames. Each Send method shows the connecting
 * overlay, serializes a protobuf request and sends it, and each reply handler ends the overlay,
 * decodes the body, updates CardMgr and then refreshes the open frame. CardFrame.Instance is used
 * without null checks in the banquet and extract replies, so they rely on FindCardTempResponse
 * having registered the Card frame first. Likewise, partners marked with state 1 are sent as
 * material by SendLevelUp and SendPowerUp, and the matching replies clear those marks.
 */
using System;

namespace Seed
{
    /// <summary>
    /// Static handlers for card draws, banquets and partner upgrades, using message group 24.
    /// </summary>
    class MsgCard
    {

        public MsgCard()
        {

        }

        public static void FindCardTemp()
        {
            // The overlay stays up until a reply handler in this class calls EndConnect.
            ConnectingFrame.StartConnect(string.Empty);

            card.FindCardTemp msg = new card.FindCardTemp();
            byte[] data = SysUtil.GetByteFromProtoBuf<card.FindCardTemp>(msg);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(24, 2), data);
            App.game.netMgr.SendMsg(netmsg);
        }

        public static void FindCardTempResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // The Card frame is registered and shown before CardFrame.Instance is used further
            // down.
            CardFrame.Register();
            App.game.guiMgr.ShowFrame("Card", false);

            card.FindCardTempResponse response = new card.FindCardTempResponse();
            // The freshly created response is discarded and replaced by the deserialized one.
            response = SysUtil.DeserializeProtobuf<card.FindCardTempResponse>(msg.Value);

            // Clearing first makes the temp card list hold exactly the ids in this reply, dropping
            // any cards from an earlier visit.
            CardMgr.Instance.ClearCardTemp();

            for (int i = 0; i < response.card_ids.Count; i++)
            {
                CardTemp cardTemp = new CardTemp();
                cardTemp.id = response.card_ids[i];
                CardMgr.Instance.AddCardTemp(cardTemp);
            }

            CardFrame.Instance.UpdateCard();

            // treat count info
            bool bfirstadd = false;
            // bfirstadd is reset for each slot, but bOver is never reset, so once one slot already
            // exists it stays true for all later slots.
            bool bOver = false;
            // Treat slot 0 is always the default, enabled type 1. Slots 1 to 4 come from
            // banquets_list[i-1] and are disabled when the list is shorter.
            for (int i = 0; i < 5; ++i)
            {
                bfirstadd = false;
                TreatInfo treatInfo = CardMgr.Instance.GetTreatByIndex(i);
                // A slot is built only when CardMgr has no treat at that index, so existing treats
                // are kept and only refreshed in the else branch.
                if (treatInfo == null)
                {
                    treatInfo = new TreatInfo();
                    if (i == 0)
                    {
                        treatInfo.type = i + 1;
                        treatInfo.num = 0;
                        treatInfo.bState = true;
                        CardMgr.Instance.AddTreat(treatInfo);
                    }
                    else
                    {
                        // For example, with two banquet entries, slots 1 and 2 take entries 0 and
                        // 1, while slots 3 and 4 get types 4 and 5 with count 0 and are disabled.
                        if (i - 1 < response.banquets_list.Count)
                        {
                            treatInfo.type = (int)response.banquets_list[i - 1].type;
                            treatInfo.num = response.banquets_list[i - 1].number;
                            // bfirstadd becomes true only when bfirst was not yet set, and it is
                            // passed to UpdateTreatItem for this slot.
                            if (!treatInfo.bfirst)
                            {
                                treatInfo.bfirst = true;
                                bfirstadd = true;
                            }
                            treatInfo.bState = true;
                            CardMgr.Instance.AddTreat(treatInfo);
                        }
                        else
                        {
                            treatInfo.type = i + 1;
                            treatInfo.num = 0;
                            treatInfo.bState = false;
                            CardMgr.Instance.AddTreat(treatInfo);
                        }
                    }
                    // Only newly built slots are drawn one by one here; existing slots are redrawn
                    // together through UpdateTreatItems.
                    CardFrame.Instance.UpdateTreatItem(treatInfo, bfirstadd);
                }
                else
                {
                    bOver = true;
                    // Unlike the creation branch, this branch indexes banquets_list by i rather
                    // than i-1 and finds the treat by type, so slot 0 reads entry 0.
                    if (i < response.banquets_list.Count)
                    {
                        TreatInfo newInfo = CardMgr.Instance.GetTreatByType((int)response.banquets_list[i].type);
                        if (newInfo != null)
                        {
                            // A type missing from CardMgr is skipped silently.
                            newInfo.num = response.banquets_list[i].number; 
                            newInfo.bState = true;
                        }
                    }
                }

                if (bOver)
                {
                    // Because bOver stays set, UpdateTreatItems can run once for every slot from
                    // the first existing one onward, up to five times.
                    CardFrame.Instance.UpdateTreatItems();
                }
            }

            // Runs once after the card list and all five treat slots are in place.
            CardFrame.Instance.SendEvent();
        }

        public static void SendBanquets(card.BanquetsType type, int num, bool needgold)
        {
            ConnectingFrame.StartConnect(string.Empty);

            card.Banquets msg = new card.Banquets();
            msg.type = type;
            // number and is_gold come straight from the caller; needgold picks gold payment in the
            // request.
            msg.number = num;
            msg.is_gold = needgold;

            byte[] data = SysUtil.GetByteFromProtoBuf<card.Banquets>(msg);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(24, 6), data);
            App.game.netMgr.SendMsg(netmsg);
        }

        public static void BanquetsResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            card.BanquetsResponse response = new card.BanquetsResponse();
            response = SysUtil.DeserializeProtobuf<card.BanquetsResponse>(msg.Value);

            // New cards are appended to the current temp list without clearing it, and each one is
            // drawn as it is added.
            for (int i = 0; i < response.add_list.Count; i++)
            {
                CardTemp cardTemp = new CardTemp();
                cardTemp.id = response.add_list[i];
                CardMgr.Instance.AddCardTemp(cardTemp);
                CardFrame.Instance.UpdateCardByInfo(cardTemp);
            }

            // true_num and next_number are passed on to CardMgr after all added cards are stored.
            CardMgr.Instance.UpdateTreatState(response.true_num, response.next_number);
        }

        public static void SendExtractCard()
        {
            ConnectingFrame.StartConnect(string.Empty);

            card.ExtractCard msg = new card.ExtractCard();
            byte[] data = SysUtil.GetByteFromProtoBuf<card.ExtractCard>(msg);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(24, 4), data);
            App.game.netMgr.SendMsg(netmsg);
        }

        public static void ExtractCardResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            card.ExtractCardResponse response = new card.ExtractCardResponse();
            response = SysUtil.DeserializeProtobuf<card.ExtractCardResponse>(msg.Value);

            // When the card count equals the number of returned ids, a message is shown and the
            // current cards are kept.
            if (CardMgr.Instance.GetCardCount() == response.card_ids.Count)
            {
                // Text 12033 is shown in a plain dialog, and the function returns before any card
                // state changes.
                string str = App.game.multiLangMgr.GetText(12033) ;
                CommonDialogFrame.ShowMessage(str, string.Empty, null, false);
                return;
            }

            for (int i = 0; i < response.card_ids.Count; i++)
            {
                CardTemp temp = CardMgr.Instance.GetCardById(response.card_ids[i]);
                if (temp != null)
                {
                    // State 1 marks the old cards as taken before they are redrawn and replaced by
                    // the new set.
                    temp.state = 1;
                }
            }

            // UpdateCardAll runs while the old cards, now marked with state 1, are still in
            // CardMgr, before ClearCardTemp drops them.
            CardFrame.Instance.UpdateCardAll();

            CardMgr.Instance.ClearCardTemp();

            for (int i = 0; i < response.card_ids.Count; i++)
            {
                CardTemp cardTemp = new CardTemp();
                cardTemp.id = response.card_ids[i];
                CardMgr.Instance.AddCardTemp(cardTemp);
            }

            // The frame's cards are cleared and then redrawn from the new list, in that order.
            CardFrame.Instance.ClearCard();
            CardFrame.Instance.UpdateCard();
        }

        public static void SendFindCardInfo()
        {
            ConnectingFrame.StartConnect(string.Empty);

            card.FindCardInfo msg = new card.FindCardInfo();
            byte[] data = SysUtil.GetByteFromProtoBuf<card.FindCardInfo>(msg);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(24, 8), data);
            App.game.netMgr.SendMsg(netmsg);
        }

        public static void FindCardInfoReponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            card.FindCardInfoResponse response = new card.FindCardInfoResponse();
            response = SysUtil.DeserializeProtobuf<card.FindCardInfoResponse>(msg.Value);
            // The current partner is reset to 0 and the partner list is rebuilt from this reply
            // alone.
            CardMgr.Instance.CurPartnerID = 0;
            ProtectPartnerFrame.Register();
            App.game.guiMgr.ShowFrame("ProtectPartner", false);
            CardMgr.Instance.ClearPartners();

            for (int i = 0; i < response.list.Count; i++)
            {
                PartnerInfo partnerInfo = new PartnerInfo();
                partnerInfo.severid = response.list[i].id;
                partnerInfo.id = response.list[i].card_id;
                partnerInfo.level = response.list[i].level;
                partnerInfo.level_exp = response.list[i].level_exp;
                partnerInfo.power_exp = response.list[i].power_exp;
                partnerInfo.is_use = response.list[i].is_use;
                // The temp level, exp and power fields start equal to the server values, so any
                // preview starts from the real state.
                partnerInfo.templevel = partnerInfo.level;
                partnerInfo.level_tempexp = partnerInfo.level_exp;
                partnerInfo.power_tempexp = partnerInfo.power_exp;
                s_card_partner_info.s_card_partner_info_data partnerData = s_card_partner_info.GetDataById(partnerInfo.id);
                // When the card id has no config row, power, type, level limit and quality keep
                // their defaults.
                if (partnerData != null)
                {
                    partnerInfo.power = partnerData.quality;
                    partnerInfo.temppower = partnerInfo.power;
                    partnerInfo.type = partnerData.partnerType;
                    partnerInfo.levellimit = partnerData.strengthenLevelUp;
                    partnerInfo.quality = partnerData.quality;
                }
                CardMgr.Instance.AddPartner(partnerInfo);
            }

            // Partners are sorted before the frame reads them, so the frame shows sorted order.
            CardMgr.Instance.Sort();
            ProtectPartnerFrame.Instance.UpdatePartners();
        }

        /// <summary>
        /// The naming is crossed: dest is sent as from_id and source as to_id.
        /// </summary>
        public static void SendUseCard(long dest, long source)
        {
            ConnectingFrame.StartConnect(string.Empty);

            card.UseCard msg = new card.UseCard();
            msg.to_id = source;
            msg.from_id = dest;

            byte[] data = SysUtil.GetByteFromProtoBuf<card.UseCard>(msg);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(24, 14), data);
            App.game.netMgr.SendMsg(netmsg);
            Debuger.Log("SendUseCard : ");
        }

        public static void UseCardResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            card.UseCardResponse response = new card.UseCardResponse();
            response = SysUtil.DeserializeProtobuf<card.UseCardResponse>(msg.Value);
            // On a false status only the overlay is ended and no partner state changes.
            if (response.status == true)
            {
                Debuger.Log("UseCardResponse : ");
                CardMgr.Instance.UpdatePartnerState();
                if (ProtectPartnerFrame.Instance != null)
                {
                    ProtectPartnerFrame.Instance.UpdateState();
                }
            }
        }

        public static void SendLevelUp(long id)
        {
            ConnectingFrame.StartConnect(string.Empty);

            card.LevelUp msg = new card.LevelUp();
            // to_id is the partner being upgraded; the marked partners go into list as material.
            msg.to_id = id;

            // Every partner with state 1 is sent as material; SetPartnerStateNone clears these
            // marks after the reply.
            for (int i = 0; i < CardMgr.Instance.GetPartnerCount(); i++)
            {
                PartnerInfo partner = CardMgr.Instance.GetPartnerInfoByIndex(i);
                // Partners are read by index up to GetPartnerCount, and null entries are skipped.
                if (partner != null && partner.state == 1)
                {
                    msg.list.Add(partner.severid);
                }
            }

            byte[] data = SysUtil.GetByteFromProtoBuf<card.LevelUp>(msg);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(24, 10), data);
            App.game.netMgr.SendMsg(netmsg);
        }

        public static void LevelUpResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            card.LevelUpResponse response = new card.LevelUpResponse();
            response = SysUtil.DeserializeProtobuf<card.LevelUpResponse>(msg.Value);
            // The current partner takes the level and exp from the reply before the material marks
            // are cleared.
            CardMgr.Instance.UpdateCurPartnerLevel(response.level, response.exp);
            CardMgr.Instance.SetPartnerStateNone();

            // The swallow frame is refreshed only if it is open; the CardMgr data is updated
            // either way.
            if (SwallowFrame.Instance != null)
            {
                SwallowFrame.Instance.UpdatePartnerLevelUp();
                SwallowFrame.Instance.UpdateProps();
                SwallowFrame.Instance.UpdateCurPartnerItem();
                SwallowFrame.Instance.UpdateAfterPartnerItem();
            }

        }

        public static void SendPowerUp(long id)
        {
            ConnectingFrame.StartConnect(string.Empty);

            card.PowerUp msg = new card.PowerUp();
            msg.to_id = id;

            // Material is picked the same way as in SendLevelUp: every partner with state 1, sent
            // by severid.
            for (int i = 0; i < CardMgr.Instance.GetPartnerCount(); i++)
            {
                PartnerInfo partner = CardMgr.Instance.GetPartnerInfoByIndex(i);
                if (partner != null && partner.state == 1)
                {
                    msg.list.Add(partner.severid);
                }
            }
            Debuger.Log("SendPowerUp list" + msg.list.Count);
            byte[] data = SysUtil.GetByteFromProtoBuf<card.PowerUp>(msg);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(24, 12), data);
            App.game.netMgr.SendMsg(netmsg);
            Debuger.Log("SendPowerUp : ");
        }

        public static void PowerUpResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            card.PowerUpResponse response = new card.PowerUpResponse();
            response = SysUtil.DeserializeProtobuf<card.PowerUpResponse>(msg.Value);


            // The fly-up tip is registered and shown on every reply, whether or not FlyUpFrame is
            // open.
            TextTipFrame.Register();
            TextTipFrame.Instance.ShowTip(TipType.TT_FlyUp);

            // Marks are cleared before the partner update, so the frame refresh below sees no
            // selected material.
            CardMgr.Instance.SetPartnerStateNone();

            if (FlyUpFrame.Instance != null)
            {
                // The partner is updated only while FlyUpFrame is open.
                CardMgr.Instance.UpdateCurPartnerPower(response.id, response.card_id, response.exp);
                // The props, the current partner item and the after-upgrade item are refreshed in
                // this order, after UpdateCurPartnerPower has applied the reply.
                FlyUpFrame.Instance.UpdateProps();
                FlyUpFrame.Instance.UpdateCurPartnerItem();
                FlyUpFrame.Instance.UpdateAfterPartnerItem();
                Debuger.Log("UpdateCurPartnerPower"+ response.exp);
            }
        }

    }
}
