/*
 * Sends pet requests to the server and applies the replies on the client. Each Send method fills a
 * request type from the pet namespace, serializes it with SysUtil.GetByteFromProtoBuf, wraps it in
 * a NetMsg whose id splices Packages.Pet with a P code, and passes it to App.game.netMgr. Most
 * senders first call ConnectingFrame.StartConnect, and the matching Response method calls
 * EndConnect before it decodes msg.Value and notifies a UI frame or PetMgr. ResponseFindPetInfo is
 * the largest handler: it rebuilds PetMgr's pets, defend books, diligence values and group skills
 * from config tables, then refreshes PetTapFrame. PetAttackTarget and PetTransfer skip the
 * connecting state, and their replies go to the pet object's AI manager.
 */
using lib;
using pet;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// All methods are static, so callers use the class directly. Its only state is openPetType,
    /// and the handlers write their results into PetMgr and the UI frames.
    /// </summary>
    class MsgPet
    {
        public MsgPet() { }

        /// <summary>
        /// Names the ways the pet screens can be opened. Null is the first member and has value 0,
        /// so Normal is 1.
        /// </summary>
        public enum OpenPetTypeE
        {
            Null,
            Normal,
            Train,
            Synthesise,
            OpenTreasure,
            PetBag,
        }
        /// <summary>
        /// Shared by every caller and starts at Normal; nothing in this class assigns it.
        /// </summary>
        public static OpenPetTypeE openPetType = OpenPetTypeE.Normal;

        //查看宠物
        public static void SendFindPetInfo(int default_pet_id = 0)
        {
            // Stored on PetFrame before the request goes out; callers that pass no id store 0.
            PetFrame.DefaultSelectPetId = default_pet_id;
            Debuger.Log("FindPetInfo");
            // Opens the waiting state that ResponseFindPetInfo closes with
            // ConnectingFrame.EndConnect; the other Send/Response pairs use the same pairing.
            ConnectingFrame.StartConnect(string.Empty);
            // The query carries no fields; the reply holds the full pet snapshot.
            pet.FindPetInfo info = new pet.FindPetInfo();
            byte[] b = SysUtil.GetByteFromProtoBuf(info);
            // The message id splices the Pet package with the FIND_PET code; every sender in this
            // class builds its id the same way, with its own P code.
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.FIND_PET), b);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Replaces the client's pet state with the server snapshot in four passes (pets, defend
        /// books, the two diligence values, group skills), so PetTapFrame is refreshed only after
        /// all four are rebuilt.
        /// </summary>
        public static void ResponseFindPetInfo(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseFindPetInfo");
            pet.FindPetInfoResponse rsp = SysUtil.DeserializeProtobuf<pet.FindPetInfoResponse>(msg.Value);
            s_item_info.s_item_info_data s_item = null;
            // Cleared first so pets missing from this reply disappear; AddPet refills the list one
            // pet at a time.
            PetMgr.Instance.petInfoList.Clear();
            for (int i = 0; i < rsp.pet_list.Count; i++)
            {
                PetMgr.PetInfo petInfo = new PetMgr.PetInfo();
                petInfo.Id = rsp.pet_list[i].pet_id;
                petInfo.fight = rsp.pet_list[i].fight_state;
                // A nonzero fight_state is a 1-based slot in FightL, so fight_state 2 writes
                // FightL[1]. The new entry takes this pet's id but keeps the lv already stored in
                // that slot. Slots with no fighting pet in the reply stay as they were.
                if (petInfo.fight != 0)
                {
                    PetMgr.FightInfoS f = new PetMgr.FightInfoS();
                    f.petId = petInfo.Id;
                    PetMgr.FightInfoS temp = PetMgr.Instance.FightL[petInfo.fight - 1];
                    f.lv = temp.lv;
                    PetMgr.Instance.FightL[petInfo.fight - 1] = f;
                }
                petInfo.defend = rsp.pet_list[i].defend_state;
                petInfo.follow = rsp.pet_list[i].follow;
                petInfo.quality = rsp.pet_list[i].quality;
                petInfo.promoteSuccessRate = rsp.pet_list[i].rate;
                petInfo.combat = rsp.pet_list[i].combat;
                petInfo.spirit = rsp.pet_list[i].spirit;
                // Looks up the pet config whose type equals the pet id. Only the first row's
                // rarity is used; with no row, rarity keeps its default.
                List<s_pet_info_info.s_pet_info_info_data> petInfoList = s_pet_info_info.GetDataByQuery(new[] { "type" }, new[] { "==" }, new[] { petInfo.Id.ToString() });
                if (petInfoList.Count > 0)
                {
                    petInfo.rarity = petInfoList[0].rarity;
                }
                // The server's rank field becomes the level, and its level field becomes the
                // current experience.
                petInfo.level = rsp.pet_list[i].rank;
                petInfo.curExp = rsp.pet_list[i].level;
                // At most one level is rolled over. With max_exp 100 and curExp 130 the pet gains
                // a level and keeps 30 exp; with 230 it keeps 130 and gains no second level.
                int max_exp = PetFrame.getCurrentCultureExp(petInfo);
                if (petInfo.curExp >= max_exp)
                {
                    petInfo.curExp -= max_exp;
                    petInfo.level += 1;
                }
                // Items are slotted by smalltype: 2 to equipIds[0], 4 to [1], 5 to [2], 6 to [3].
                // Other smalltypes are ignored, and a later item of the same smalltype overwrites
                // an earlier one.
                for (int j = 0; j < rsp.pet_list[i].equip_list.Count; j++)
                {
                    // Every equipped item id has to exist in s_item_info, because smalltype is
                    // read from the result directly.
                    s_item = s_item_info.GetDataById(rsp.pet_list[i].equip_list[j].item_id);
                    switch (s_item.smalltype)
                    {
                        case 2:
                            petInfo.equipIds[0] = s_item.id;
                            break;

                        case 4:
                            //衣服
                            petInfo.equipIds[1] = s_item.id;
                            break;

                        case 5:
                            //鞋子
                            petInfo.equipIds[2] = s_item.id;
                            break;

                        case 6:
                            //项链
                            petInfo.equipIds[3] = s_item.id;
                            break;

                    }
                }
                // Added only after all fields and equipment are filled in.
                PetMgr.Instance.AddPet(petInfo);
            }

            //防御术
            PetMgr.Instance.openDefendBookL.Clear();
            // Rebuilds openDefendBookL after the clear above: each entry's page becomes Id and its
            // quality becomes point.
            int count = rsp.defends.Count;
            for (int i = 0; i < count; i++)
            {
                PetMgr.DefendBookInfo defendBookInfo = new PetMgr.DefendBookInfo();
                defendBookInfo.Id = rsp.defends[i].page;
                //老版协议不会返回这个参数
                if (SysUtil.HasValue(rsp.defends[i].petId))
                {
                    // Left unset when the field is absent, so PetId keeps whatever value a new
                    // DefendBookInfo starts with.
                    defendBookInfo.PetId = rsp.defends[i].petId;
                }

                defendBookInfo.point = rsp.defends[i].quality;
                PetMgr.Instance.openDefendBookL.Add(defendBookInfo);
            }

            //坚持
            for(int i = 0; i < rsp.diligence.Count; i++)
			{
			    // Only the first two entries count: index 0 sets damageIncreasedValue and index 1
			    // sets damageReductionValue. A third entry ends the loop.
			    if(i > 1) break;

                // Matches the config row on both the mapped progress type and the level; an
                // unmapped type id becomes 0 through GetWordProgressType.
                List<s_word_progress_info.s_word_progress_info_data> s_word_progress = s_word_progress_info.GetDataByQuery(
                    new string[] { "type", "level" },
                    new string[] { "==", "==" },
                    new string[] { GetWordProgressType(rsp.diligence[i].type).ToString(), rsp.diligence[i].level.ToString() });
                // With no matching row, the corresponding PetMgr value is not reset and keeps its
                // earlier value.
                if(s_word_progress.Count > 0)
				{
				    if(i == 0)
					{
					    PetMgr.Instance.damageIncreasedValue = s_word_progress[0].properties;
                    }
                    else if(i == 1)
					{
                        PetMgr.Instance.damageReductionValue = s_word_progress[0].properties;
                    }
				}
			}

            // Group skills are rebuilt from scratch; each one gets one PetGroupSkillValue per
            // attribute listed in its passive config.
            PetMgr.Instance.groupSkillList.Clear();
            for (int i = 0; i < rsp.group_skills.Count; i++)
            {
                PetMgr.PetGroupSkill skillInfo = new PetMgr.PetGroupSkill();
                skillInfo.skillID = rsp.group_skills[i].skill_id;
                skillInfo.level = rsp.group_skills[i].level;

                // Passive config id is 100000000 + skillID*1000 + level, so skill 12 at level 3
                // gives 100012003. Levels must stay below 1000 or they spill into the skill part.
                int skillGroupID = 100000000 + skillInfo.skillID * 1000 + skillInfo.level;
                //群体技能成长
                s_skill_passivity_info.s_skill_passivity_info_data s_skill_passivity = s_skill_passivity_info.GetDataById(skillGroupID);
                // propertiesId and propertiesUpId are parallel comma lists, and attribute j grows
                // by growths[j]. growths needs at least as many entries as attrIds, and every
                // entry must parse as an int or int.Parse throws.
                string[] attrIds = s_skill_passivity.propertiesId.Split(',');
                string[] growths = s_skill_passivity.propertiesUpId.Split(',');
                for (int j = 0; j < attrIds.Length; j++)
                {
                    PetMgr.PetGroupSkillValue sValue = new PetMgr.PetGroupSkillValue();
                    int attrId = int.Parse(attrIds[j]);
                    // Attribute ids 4, 6, 7 and 12 to 16 map to PropE members. Any other id leaves
                    // type at its default, and its value is still added.
                    if (attrId == 4)
                    {
                        sValue.type = PropE.hp;
                    }
                    else if (attrId == 6)
                    {
                        sValue.type = PropE.damage;
                    }
                    else if (attrId == 7)
                    {
                        sValue.type = PropE.armor;
                    }
                    else if (attrId == 12)
                    {
                        sValue.type = PropE.hit;
                    }
                    else if (attrId == 13)
                    {
                        sValue.type = PropE.dodge;
                    }
                    else if (attrId == 14)
                    {
                        sValue.type = PropE.strike;
                    }
                    else if (attrId == 15)
                    {
                        sValue.type = PropE.resilence;
                    }
                    else if (attrId == 16)
                    {
                        sValue.type = PropE.criticalDamage;
                    }

                    sValue.value = int.Parse(growths[j]);
                    skillInfo.list.Add(sValue);
                }


                PetMgr.Instance.groupSkillList.Add(skillInfo);
            }
            // Runs once, after pets, defend books, diligence values and group skills are all
            // updated.
            PetTapFrame.Instance.ShowSpecificType();
        }

        /// <summary>
        /// Maps diligence type 24 to progress type 3 and 25 to 4; every other id gives 0.
        /// </summary>
        private static int GetWordProgressType(int id)
		{
            if(id == 24)
			{
                return 3;
            }
            else if(id == 25)
			{
                return 4;
            }
            return 0;
        }

        //宠物培养
        public static void SendPetCulture(int count, int petId, List<int> cards)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendPetCulture");
            pet.PetUpGrade upReq = new pet.PetUpGrade();
            upReq.number = count;
            upReq.pet_id = petId;
            // number carries count, and each card id becomes its own Item entry, so a repeated id
            // is sent as repeated entries.
            foreach (var itemId in cards)
            {
                lib.Item item = new lib.Item();
                item.item_id = itemId;
                upReq.items.Add(item);
            }
            byte[] b = SysUtil.GetByteFromProtoBuf(upReq);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.PET_UP_GRADE), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponsePetCulture(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponsePetCulture");
            pet.PetUpGradeResponse rsp = SysUtil.DeserializeProtobuf<pet.PetUpGradeResponse>(msg.Value);
            // Only a successful reply reaches the frame; on failure the waiting state still ends
            // and nothing else happens.
            if (rsp.state)
            {
                PetFrame.Instance.cultureSuccess();
            }
        }

        //学习技能
        public static void SendSkillStudy(int skillId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pet.SkillStudy req = new pet.SkillStudy();
            req.skill_id = skillId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SKILL_STUDY), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseSkillStudy(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSkillStudy");
            pet.SkillStudyResponse rsp = SysUtil.DeserializeProtobuf<pet.SkillStudyResponse>(msg.Value);
            // A false status only ends the waiting state; PetSkillOpenFrame hears only of success.
            if (rsp.status)
            {
                PetSkillOpenFrame.Instance.ResponseOpen();
            }
        }

        //技能升级
        public static void SendSkillUp(int skillId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pet.SkillUpGrade req = new pet.SkillUpGrade();
            req.skill_id = skillId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SKILL_UP), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseSkillUp(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSkillStudy");
            pet.SkillUpGradeResponse rsp = SysUtil.DeserializeProtobuf<pet.SkillUpGradeResponse>(msg.Value);
            // As with skill study, PetSkillUpFrame is notified only when status is true.
            if (rsp.status)
            {
                PetSkillUpFrame.Instance.ResponseUp();
            }
        }

        //宠物进阶
        public static void SendPromote(bool isUseCoin, int petId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendPromote");
            pet.PetAdvanced req = new pet.PetAdvanced();
            // isUseCoin is sent in the is_bluediamond field.
            req.is_bluediamond = isUseCoin;
            req.pet_id = petId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.PET_PROMOTE), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponsePromote(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponsePromote");
            pet.PetAdvancedResponse rsp = SysUtil.DeserializeProtobuf<pet.PetAdvancedResponse>(msg.Value);
            // The frame may be closed by the time the reply arrives. When it is open, it gets the
            // status whether true or false, unlike the handlers that act only on success.
            if (PetFrame.Instance != null)
            {
                PetFrame.Instance.ResponsePromote(rsp.status);
            }
        }

        //宠物培养
        public static void SendCulture(int useResType, int rank)
        {
            ConnectingFrame.StartConnect(string.Empty);
            pet.Culture req = new pet.Culture();
            // The int is cast to CultureType without a range check, so the caller must pass a
            // valid member value.
            req.type = (CultureType)useResType;
            req.rank = rank;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.CULTURE), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseCulture(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseCulture");
            pet.CultureResponse rsp = SysUtil.DeserializeProtobuf<pet.CultureResponse>(msg.Value);
            // A fresh SpecialPropInfo is filled by position: reply entry i goes into
            // specialProps[i], and only type and addVal are set. specialProps needs at least as
            // many slots as the reply has entries.
            PetCultureFrame.SpecialPropInfo sp = new PetCultureFrame.SpecialPropInfo();
            for (int i = 0; i < rsp.culture_properties.Count; i++)
            {
                sp.specialProps[i].type = rsp.culture_properties[i].type;
                sp.specialProps[i].addVal = rsp.culture_properties[i].value;
            }
            PetCultureFrame.Instance.ResponseCulture(sp);
        }

        //查看宠物培养
        public static void SendFindCulture()
        {
            ConnectingFrame.StartConnect(string.Empty);
            pet.FindCulture req = new pet.FindCulture();
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.FIND_CULTURE), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseFindCulture(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseFindCulture");
            pet.FindCultureResponse rsp = SysUtil.DeserializeProtobuf<pet.FindCultureResponse>(msg.Value);
            PetCultureFrame.SpecialPropInfo pj = null;
            int count = rsp.culture_list.Count;
            for (int i = 0; i < count; i++)
            {
                // Gets the frame's existing record for this rank and edits it in place;
                // GetPropByRank must return a record for every rank the server sends.
                pj = PetCultureFrame.Instance.GetPropByRank(rsp.culture_list[i].rank);
                // Current values are copied by position, setting the type and val of slot j.
                for (int j = 0; j < rsp.culture_list[i].current_properties.Count; j++)
                {
                    pj.specialProps[j].type = rsp.culture_list[i].current_properties[j].type;
                    pj.specialProps[j].val = rsp.culture_list[i].current_properties[j].value;
                }
                // Culture values are matched by type, not by position. The first slot with the
                // same type gets addVal, and a type with no slot is dropped.
                for (int j = 0; j < rsp.culture_list[i].culture_properties.Count; j++)
                {
                    for (int k = 0; k < pj.specialProps.Length; k++)
                    {
                        if (pj.specialProps[k].type == rsp.culture_list[i].culture_properties[j].type)
                        {
                            pj.specialProps[k].addVal = rsp.culture_list[i].culture_properties[j].value;
                            break;
                        }
                    }
                }
            }
            // Called once, after every rank has been updated.
            PetCultureFrame.Instance.InitProp();
        }

        //宠物出战
        public static void SendFight(int petId, int pos, bool state)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendFight");
            pet.SetFight req = new pet.SetFight();
            req.pet_id = petId;
            // The slot position and the state flag go into the request unchanged.
            req.position = pos;
            req.state = state;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SET_FIGHT), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseFight(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseFight");
            // The reply body is not read; receiving it is enough to notify PetFrame.
            PetFrame.Instance.ResponseFight();
        }

        //购买宠物
        public static void SendBuy(int petId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendBuy");
            pet.Buy req = new pet.Buy();
            req.pet_id = petId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.BUY), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseBuy(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseBuy");
            pet.BuyResponse rsp = SysUtil.DeserializeProtobuf<pet.BuyResponse>(msg.Value);
            // Only a successful purchase reaches PetBagFrame.
            if (rsp.state)
            {
                PetBagFrame.Instance.ResponseBuy();
            }
        }

        //宠物攻击目标
        public static void PetAttackTarget(long pet_id, long target)
        {
            // No StartConnect here, so the reply handler has no EndConnect to balance. The ids are
            // longs, unlike the int pet ids of the UI requests.
            Debuger.Log("PetAttackTarget : " + pet_id + " , " + target);
            pet.PetAttackTarget req = new pet.PetAttackTarget();
            req.pet_id = pet_id;
            req.target_id = target;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.ATTACK_TARGET), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseAttackTarget(NetMsg msg)
        {
            pet.PetAttackTargetResponse rsp = SysUtil.DeserializeProtobuf<pet.PetAttackTargetResponse>(msg.Value);
            Debuger.Log("ResponseAttackTarget : " + rsp.attack_id + " , " + rsp.target_id + " , " + App.game.localUserData.UserID);
            // The reply's attack_id locates the pet object; if the object is gone or has no AI
            // manager, the reply is dropped.
            PlayerObject petObj = ObjectContainer.GetPlayerObject(rsp.attack_id);
            if (petObj != null && petObj.aiMgr != null)
            {
                petObj.aiMgr.FinishChangeTarget(rsp.target_id);
            }
        }

        //宠物瞬移
        public static void PetTransfer(long pet_id)
        {
            // Like PetAttackTarget, this is sent without the connecting state.
            Debuger.Log("PetTransfer " + pet_id);
            pet.Transfer req = new pet.Transfer();
            req.pet_id = pet_id;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.TRANSFER), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponsePetTransfer(NetMsg msg)
        {
            pet.TransferResponse rsp = SysUtil.DeserializeProtobuf<pet.TransferResponse>(msg.Value);
            Debuger.Log("ResponsePetTransfer : " + rsp.pet_id);
            // Completes the transfer on the pet's AI only if the object and its aiMgr still exist.
            PlayerObject petObj = ObjectContainer.GetPlayerObject(rsp.pet_id);
            if (petObj != null && petObj.aiMgr != null)
            {
                petObj.aiMgr.FinishTransfer();
            }
        }

        //宠物进化
        public static void SendEvolution(int petId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendEvolution");
            pet.Evolution req = new pet.Evolution();
            req.pet_id = petId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.EVOLUTION), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseEvolution(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseEvolution");
            pet.EvolutionResponse rsp = SysUtil.DeserializeProtobuf<pet.EvolutionResponse>(msg.Value);
            // Only a successful evolution reaches PetFrame.
            if (rsp.state)
            {
                PetFrame.Instance.ResponseEvolution();
            }
        }

        //宠物守护
        public static void SendSetDefend(int petId, int pageId, bool state)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendSetDefend");
            pet.SetDefend req = new pet.SetDefend();
            req.pet_id = petId;
            // The page id goes in the request's lab field.
            req.lab = pageId;
            req.state = state;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SET_DEFEND), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseSetDefend(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSetDefend");
            // ResponseSetDefend, ResponseActiveDefendPage and ResponseDefendUpgrade all notify
            // PetDefendFrame without reading the reply.
            PetDefendFrame.Instance.ResponseDefend();
        }

        //激活防御术
        public static void SendActiveDefendPage(int pageId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendActiveDefendPage");
            pet.ActiveDefendPage req = new pet.ActiveDefendPage();
            req.page = pageId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.ACTIVE_DEFEND_PAGE), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseActiveDefendPage(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseActiveDefendPage");
            PetDefendFrame.Instance.ResponseActiveDefendPage();
        }

        //防御术升级
        public static void SendDefendUpgrade(int pageId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendDefendUpgrade");
            pet.DefendUpgrade req = new pet.DefendUpgrade();
            req.page = pageId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.DEFEND_UPGRADE), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseDefendUpgrade(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseDefendUpgrade");
            PetDefendFrame.Instance.ResponseDefendUpgrade();
        }

        //宠物跟随
        public static void SendSetFollow(int petId, bool state)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendSetFollow");
            pet.SetFollow req = new pet.SetFollow();
            req.pet_id = petId;
            req.state = state;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SET_FOLLOW), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseSetFollow(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSetFollow");
            // The follow reply is not decoded; PetFrame is notified as soon as it arrives.
            PetFrame.Instance.ResponseSetFollow();
        }

        //穿装备
        public static void SendWearEquip(int petId, int itemId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendWearEquip");
            pet.WearEquip req = new pet.WearEquip();
            req.pet_id = petId;
            req.item_id = itemId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.EQUIP_WEAR), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseWearEquip(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseWearEquip");
            PetFrame.Instance.ResponseEquipWear();
        }

        //卸载装备
        public static void SendUnWearEquip(int petId, int itemId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendUnWearEquip");
            pet.UnWearEquip req = new pet.UnWearEquip();
            req.pet_id = petId;
            req.item_id = itemId;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.EQUIP_UNWEAR), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseUnWearEquip(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseUnWearEquip");
            // Unwearing reuses ResponseEquipWear, so the frame refreshes the same way in both
            // directions.
            PetFrame.Instance.ResponseEquipWear();
        }

        //装备合成
        public static void SendSynthetizeEquip()
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendSynthetizeEquip");
            pet.SynthetizeEquip req = new pet.SynthetizeEquip();

            // compoundIds[0] is the wanted item, and the entries from index 1 on are the
            // materials, counted by item id. For example, [A, B, B, C] sends want A with costs B
            // at number 2 and C at number 1.
            int count = PetEquipSynthesiseFrame.Instance.compoundIds.Count;
            int itemId = 0;
            for (int i = 1; i < count; i++)
            {
                itemId = PetEquipSynthesiseFrame.Instance.compoundIds[i].Id;
                pet.SynthetizeEquip.CostInfo info = new pet.SynthetizeEquip.CostInfo();
                int j = 0;
                // Linear search of the costs already added; j equal to Count means the id is new.
                for (; j < req.costs.Count; j++)
                {
                    if (itemId == req.costs[j].item_id)
                    {
                        break;
                    }
                }
                if (j == req.costs.Count)
                {
                    info.item_id = itemId;
                    info.number = 1;
                    req.costs.Add(info);
                }
                else
                {
                    req.costs[j].number += 1;
                }
            }

            // compoundIds must hold at least one entry, since index 0 is read even when there are
            // no materials.
            req.want_id = PetEquipSynthesiseFrame.Instance.compoundIds[0].Id;
            // pkg is true when the wanted item is not worn, and pet_id names the pet that owns it.
            req.pkg = !PetEquipSynthesiseFrame.Instance.compoundIds[0].isWear;
            req.pet_id = PetEquipSynthesiseFrame.Instance.compoundIds[0].ownPetId;

            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.EQUIP_SYNTHESIS), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseSynthetizeEquip(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSynthetizeEquip");
            PetEquipSynthesiseFrame.Instance.ResponseSynth();
        }

        //增加宠物
        public static void ResponseSyncNewPet(NetMsg msg)
        {
            pet.SyncNewPet rsp = SysUtil.DeserializeProtobuf<pet.SyncNewPet>(msg.Value);
            Debuger.Log("ResponseSyncNewPet : " + rsp.pet_id + " , " + rsp.quality + " , " + rsp.item_id + " , " + rsp.item_number);
            // A reply with item_id set reports pet soul items with a count; otherwise it reports a
            // whole pet with its quality. Nothing here started a connecting state, so none is
            // ended.
            if (SysUtil.HasValue(rsp.item_id) == true)
            {
                PetTipLogic.Instance.AddPetSoul(rsp.item_id, rsp.item_number);
            }
            else
            {
                PetTipLogic.Instance.AddPet(rsp.pet_id, rsp.quality);
            }
        }

        //宠物分解
        public static void SendPetDegrade()
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendPetDegrade");
            pet.Decline req = new pet.Decline();
            // The pet comes from the degrade frame's current selection and the diamond flag from
            // the degrade view, so both instances must exist when this is called.
            req.pet_id = PetDegradeFrame.Instance.GetSelectedPetInfo().id;
            req.diamond = PetDegradeView.Instance.UseIngotToDegrade;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.PET_DECLINE), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponsePetDegrade(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pet.DeclineResponse rsp = SysUtil.DeserializeProtobuf<pet.DeclineResponse>(msg.Value);
            PetDegradeFrame.Instance.OnPetDegradeResponse();
        }

        //宠物精灵-激活
        public static void SendActiveSpirit(int petID)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendPetDegrade");
            pet.ActiveSpirit req = new pet.ActiveSpirit();
            req.pet_id = petID;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.ACTIVE_SPIRIT), b);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseActiveSpirit(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pet.ActiveSpiritResponse rsp = SysUtil.DeserializeProtobuf<pet.ActiveSpiritResponse>(msg.Value);
            PetFrame.Instance.ResponseActiveSpirit();

        }
        //宠物精灵-回收
        public static void SendRecoverySpirit(int petID)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendPetDegrade");
            // Reuses the ActiveSpirit request type; only the RECOVERY_SPIRIT code tells the server
            // this is a recovery.
            pet.ActiveSpirit req = new pet.ActiveSpirit();
            req.pet_id = petID;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.RECOVERY_SPIRIT), b);
            App.game.netMgr.SendMsg(msg);
        }
        public static void ResponseRecoverySpirit(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pet.RecoverySpiritResponse rsp = SysUtil.DeserializeProtobuf<pet.RecoverySpiritResponse>(msg.Value);
            PetFrame.Instance.ResponseRecoverySpirit();

        }
        //宠物精灵-进入系统
        public static void SendSpritePage()
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendSpritePage");
            pet.SpritePage req = new pet.SpritePage();
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SPRITE_PAGE), b);
            App.game.netMgr.SendMsg(msg);
        }
        public static void ResponseSpritePage(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pet.SpritePageResponse rsp = SysUtil.DeserializeProtobuf<pet.SpritePageResponse>(msg.Value);
            // The whole decoded reply is handed to JinglingFrame.Open.
            JinglingFrame.Open(rsp);

        }

        //宠物精灵-领取奖励
        public static void SendSpriteReward(int id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendSpriteReward");
            pet.SpriteReward req = new pet.SpriteReward();
            req.sprite_id = id;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SPRITE_REWARD), b);
            App.game.netMgr.SendMsg(msg);
        }
        public static void ResponseSpriteReward(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSpriteReward");
            ConnectingFrame.EndConnect();
            pet.SpriteRewardResponse rsp = SysUtil.DeserializeProtobuf<pet.SpriteRewardResponse>(msg.Value);
            // JinglingFrame may already be closed, so success is reported only when an instance
            // exists. The sprite follow, devour and skill handlers below guard their frames the
            // same way.
            if (JinglingFrame.Instance != null)
            {
                JinglingFrame.Instance.RewardSuccess();
            }

        }

        //宠物精灵-跟随
        public static void SendSpriteFollow(int id, bool isfollow)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendSpriteFollow");
            pet.SpriteFollow req = new pet.SpriteFollow();
            req.sprite_id = id;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SPRITE_FOLLOW), b);
            App.game.netMgr.SendMsg(msg);
        }
        public static void ResponseSpriteFollow(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSpriteFollow");
            ConnectingFrame.EndConnect();
            pet.SpriteFollowResponse rsp = SysUtil.DeserializeProtobuf<pet.SpriteFollowResponse>(msg.Value);
            if (JinglingFrame.Instance != null)
            {
                JinglingFrame.Instance.FollowSuccess();
            }
        }

        //宠物精灵-吞噬
        public static void SendSpriteDevour(int id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendSpriteDevour");
            pet.SpriteDevour req = new pet.SpriteDevour();
            // The id is sent in the group_id field.
            req.group_id = id;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SPRITE_DEVOUR), b);
            App.game.netMgr.SendMsg(msg);
        }
        public static void ResponseSpriteDevour(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSpriteDevour");
            ConnectingFrame.EndConnect();
            pet.SpriteDevourResponse rsp = SysUtil.DeserializeProtobuf<pet.SpriteDevourResponse>(msg.Value);
            if (JinglingFrame.Instance != null)
            {
                JinglingFrame.Instance.DevourSuccess();
            }
        }

        //宠物精灵-选择技能
        public static void SendSpriteSelectSkill(int id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            Debuger.Log("SendSpriteSelectSkill");
            pet.SpriteSelectSkill req = new pet.SpriteSelectSkill();
            req.skill_id = id;
            byte[] b = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pet, (int)P.SPRITE_SELECT_SKILL), b);
            App.game.netMgr.SendMsg(msg);
        }
        public static void ResponseSpriteSelectSkill(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSpriteSelectSkill");
            ConnectingFrame.EndConnect();
            pet.SpriteSelectSkillResponse rsp = SysUtil.DeserializeProtobuf<pet.SpriteSelectSkillResponse>(msg.Value);
            if (JinglingSkillFrame.Instance != null)
            {
                JinglingSkillFrame.Instance.SelectSkillSuccess();
            }
        }
    }
}
