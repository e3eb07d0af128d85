/*
 * Sends skill requests to the server and applies the replies to SkillMgr, the local user's battle
 * skills and the skill frames. Each Send method serializes a protobuf request and sends it under a
 * spliced message id. Most requests pair StartConnect with an EndConnect in the matching Response.
 * ResponseSkillList merges the server's groups, skills and opened runes into the entries SkillMgr
 * already holds, taking icons and upgrade costs from static data tables, and then opens the skill
 * frame. The battle-skill reply is cached, and then either a fixed four-skill set for the player's
 * career or the server's list is written into the battle-skill slots, depending on guide progress.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Seed
{
    class MsgSkill
    {
        /// <summary>
        /// Four level-1 placeholder skills built from the career table by ResponseBattleSkillList;
        /// they are used instead of the server list until the battle skill guide is completed.
        /// </summary>
        public static List<skill.BattleSkillListResponse.BattleSkillInfo> battleSkillSimulation;
        /// <summary>
        /// Last deserialized battle-skill reply, kept so that the server list is at hand even while
        /// the placeholder set is shown.
        /// </summary>
        public static skill.BattleSkillListResponse battleSkillCache = null;
        /// <summary>
        /// 请求技能列表
        /// </summary>
        public static void SendSkillList()
        {
            ConnectingFrame.StartConnect(string.Empty);

            skill.SkillList ss = new skill.SkillList();
            byte[] buf = SysUtil.GetByteFromProtoBuf(ss);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(11, 0), buf);
            App.game.netMgr.SendMsg(sendMsg);
        }

        /// <summary>
        /// 返回技能列表
        /// </summary>
        public static void ResponseSkillList(NetMsg msg)
        {
            Debuger.Log("ResponseSkillList");
            ConnectingFrame.EndConnect();

            skill.SkillListResponse rs = new skill.SkillListResponse();
            rs = SysUtil.DeserializeProtobuf<skill.SkillListResponse>(msg.Value);

            SkillMgr.Instance.RuneTotalNum = rs.rune_chip_number;

            skill.SkillListResponse.SkillLose pLose = null;
            skill.SkillListResponse.SkillGroup pGroup = null;
            skill.SkillListResponse.SkillInfo pSkillInfo = null;
            SkillMgr.SkillGroupInfo gi = null;
            SkillMgr.SkillInfo si = null;
            SkillMgr.RuneInfo ri = null;

            s_role_skill_data_info.s_role_skill_data_info_data skillData = null;
            int nLoseLen = rs.lose_list.Count;

            // Each entry writes its lose count under its skill id by indexer assignment, so a
            // repeated id keeps the last count; the SkillLoseInfo object only stages the two
            // values.
            for (int i = 0; i < nLoseLen; i++)
            {
                pLose = rs.lose_list[i];

                SkillMgr.SkillLoseInfo info = new SkillMgr.SkillLoseInfo();
                info.skill_id = pLose.skill_id;
                info.failednum = pLose.lose;


                SkillMgr.Instance.skillLoseInfoMap[info.skill_id] = info.failednum;

            }

            int nGroupLen = rs.list.Count;
            for (int i = 0; i < nGroupLen; ++i)
            {
                pGroup = rs.list[i];
                // The group type is 1-based on the wire: type 1 reads the group at index 0.
                gi = SkillMgr.Instance.GetSkillGroupInfoByIndex(pGroup.type - 1);
                gi.enableSkillId = pGroup.enable_skill_id;
                gi.level = pGroup.level;
                // Upgrade costs come from the first table row matching this group's type and
                // level; upData[0] expects at least one such row.
                List<s_skill_upgrade_info.s_skill_upgrade_info_data> upData = s_skill_upgrade_info.GetDataByQuery(new string[] { "type", "level" }, new string[] { "==", "==" }, new string[] { pGroup.type.ToString(), pGroup.level.ToString() });
                gi.upNeedMoney = upData[0].costGold;
                gi.upNeedEssence = upData[0].costEssence;
                gi.isNew = pGroup.is_new;
                // Every group present in the reply is marked open; groups absent from it keep
                // whatever state SkillMgr already held.
                gi.isOpen = true;

                int nListLen = pGroup.list.Count;
                int nSkillLen = gi.skillList.Count;
                bool bFind = false;
                for (int j = 0; j < nListLen; ++j)
                {
                    // bFind is reset for each server skill entry, and it switches the k loop from
                    // matching a skill to opening runes.
                    bFind = false;
                    pSkillInfo = pGroup.list[j];
                    // Within one entry, ids are tried as skill ids until one matches a skill of
                    // the group; from then on si stays on the matched skill and each remaining id
                    // takes the rune branch.
                    for (int k = 0, max = pSkillInfo.skill_list.Count; k < max; ++k)
                    {

                        if (!bFind)
                        {
                            for (int l = 0; l < nSkillLen; ++l)
                            {
                                si = gi.skillList[l] as SkillMgr.SkillInfo;
                                if (si.skillId == pSkillInfo.skill_list[k])
                                {
                                    bFind = true;
                                    skillData = s_role_skill_data_info.GetDataById(si.skillId);
                                    si.iconName = skillData.icon;
                                    // Only the group's enabled skill becomes ENABLE and gives its
                                    // icon to the group; every other matched skill becomes OPEN.
                                    if (gi.enableSkillId == si.skillId)
                                    {
                                        si.state = SkillMgr.SkillStateE.ENABLE;
                                        gi.icon = si.iconName;
                                    }
                                    else
                                    {
                                        si.state = SkillMgr.SkillStateE.OPEN;
                                    }

                                    si.enableSkillId = pSkillInfo.enable_skill_id;
                                    si.isNew = gi.isNew;

                                    break;
                                }
                            }
                        }
                        else
                        {
                            int nRuneLen = si.runeList.Count;
                            ArrayList array = new ArrayList();
                            for (int l = 0; l < nRuneLen; ++l)
                            {
                                ri = si.runeList[l] as SkillMgr.RuneInfo;
                                array.Add(ri.runeId);
                            }

                            // Runes are opened from the position of skill_list[1] down to the
                            // first rune, so the earlier runes count as opened too. For rune ids
                            // [a, b, c] with skill_list[1] = b, IndexOf gives 1 and l starts at 2,
                            // so runeList[1] and runeList[0] become OPEN; an id not in the list
                            // gives -1 and opens none. The index always comes from skill_list[1],
                            // so each further id repeats the same work.
                            for (int l = array.IndexOf(pSkillInfo.skill_list[1]) + 1; l > 0; --l)
                            {
                                ri = si.runeList[l - 1] as SkillMgr.RuneInfo;
                                skillData = s_role_skill_data_info.GetDataById(ri.runeId);
                                ri.icon = skillData.icon;
                                ri.state = SkillMgr.SkillStateE.OPEN;
                            }
                        }
                    }
                }
            }
            // The frame is registered and shown only after SkillMgr is up to date, and InitSkill
            // then builds from it.
            SkillFrame.Register();
            App.game.guiMgr.ShowFrame("Skill", false);
            SkillFrame.Instance.InitSkill();
        }

        /// <summary>
        /// 请求技能升级
        /// </summary>
        public static void SendUpgradeLevel(int type)
        {
            ConnectingFrame.StartConnect(string.Empty);
            skill.UpgradeLevel cs = new skill.UpgradeLevel();

            cs.type = type;
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(11, 2), buf);
            App.game.netMgr.SendMsg(sendMsg);

        }

        /// <summary>
        /// 返回技能升级
        /// </summary>
        public static void ResponseUpgradeLevel(NetMsg msg)
        {
            Debuger.Log("ResponseUpgradeLevel");
            ConnectingFrame.EndConnect();
            SkillFrame.Instance.ResponseUpgradeLevel();
        }

        /// <summary>
        /// 请求符石穿戴
        /// </summary>
        public static void SendActivateRune(int skillId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            skill.ActivateRune cs = new skill.ActivateRune();
            cs.skill_id = skillId;
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(11, 4), buf);
            App.game.netMgr.SendMsg(sendMsg);
        }

        /// <summary>
        /// 返回符石穿戴
        /// </summary>
        public static void ResponseActivateRune(NetMsg msg)
        {
            Debuger.Log("ResponseActivateRune");
            ConnectingFrame.EndConnect();
            skill.ActivateRuneRespoonse rs = new skill.ActivateRuneRespoonse();
            rs = SysUtil.DeserializeProtobuf<skill.ActivateRuneRespoonse>(msg.Value);
            // The rune frame is told the result either way; the skill frame refreshes its rune
            // data on success and only redisplays its info on failure.
            SkillRuneActivateFrame.Instance.ResponseActivateRune(rs.success);
            if (rs.success)
            {
                SkillFrame.Instance.ResponseActivateRune();
            }
            else
            {
                SkillFrame.Instance.ShowInfos();
            }
        }

        /// <summary>
        /// 请求技能开启
        /// </summary>
        public static void SendSwitchSkill(int skillId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            skill.SwitchSkill cs = new skill.SwitchSkill();
            cs.group_id = skillId;
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(11, 6), buf);
            App.game.netMgr.SendMsg(sendMsg);
        }

        /// <summary>
        /// 返回技能开启
        /// </summary>
        public static void ResponseSwitchSkill(NetMsg msg)
        {
            Debuger.Log("ResponseEnableSkill");
            ConnectingFrame.EndConnect();
            SkillFrame.Instance.ResponseSwitchSkill();
        }

        /// <summary>
        /// 请求符石开启
        /// </summary>
        public static void SendSwitchRune(int skillId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            skill.SwitchRune cs = new skill.SwitchRune();
            cs.skill_id = skillId;
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(11, 8), buf);
            App.game.netMgr.SendMsg(sendMsg);
        }

        /// <summary>
        /// 返回符石开启
        /// </summary>
        public static void ResponseSwitchRune(NetMsg msg)
        {
            Debuger.Log("ResponseEnableSkill");
            ConnectingFrame.EndConnect();
            SkillFrame.Instance.ResponseSwitchRune();
        }
        /// <summary>
        /// 请求战斗技能列表
        /// </summary>
        public static void SendBattleSkillList()
        {
            // Unlike the other requests, this exchange does not show or hide the connecting
            // indicator.
            skill.BattleSkillList cs = new skill.BattleSkillList();
            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(11, 10), buf);
            App.game.netMgr.SendMsg(msg);
        }

        public static void ResponseBattleSkillList(NetMsg msg)
        {
            skill.BattleSkillListResponse rs = new skill.BattleSkillListResponse();

            rs = SysUtil.DeserializeProtobuf<skill.BattleSkillListResponse>(msg.Value);

            battleSkillCache = rs;

            // The player's career row in this table supplies the four placeholder skills;
            // charcInfo[0] expects such a row to exist.
            List<s_equip_xinshou_info.s_equip_xinshou_info_data> charcInfo = s_equip_xinshou_info.GetDataByQuery(new string[] { "profession" }, new string[] { '='.ToString() }, new string[] { App.game.localUserData.Career.ToString() });
            s_equip_xinshou_info.s_equip_xinshou_info_data charcData = charcInfo[0];
            List<int> simluationSkillId = new List<int>();
            simluationSkillId.Add(charcData.skill1);
            simluationSkillId.Add(charcData.skill2);
            simluationSkillId.Add(charcData.skill3);
            simluationSkillId.Add(charcData.skill4);

            battleSkillSimulation = new List<skill.BattleSkillListResponse.BattleSkillInfo>();
            for (int i = 0; i < simluationSkillId.Count; i++)
			{
                skill.BattleSkillListResponse.BattleSkillInfo SimuSkill = new skill.BattleSkillListResponse.BattleSkillInfo();
				SimuSkill.skill_id = simluationSkillId[i];
				SimuSkill.level = 1;
				// Placeholder slots are numbered 1 to 4, matching the 1-based type that the slot
				// list expects.
				SimuSkill.type = i+1;
				SimuSkill.has_new = false;

                battleSkillSimulation.Add(SimuSkill);

			}

            // Until the battle skill guide is recorded as completed, the placeholder set is
            // applied; after that, the cached server list is applied.
            if (!App.game.guideMgr.ComplatedGuide.ContainsKey(SystemUnlock.BattleSkill))
            {
                ResponseBattleSkillList(battleSkillSimulation);
            }
            else
            {
                ResponseBattleSkillList(battleSkillCache.list);
            }
        }

        /// <summary>
        /// Rebuilds every battle-skill slot from the given list. The slots are cleared and refilled
        /// with S_MaxBattleSkill blank entries, so any slot missing from the list stays blank.
        /// </summary>
        public static void ResponseBattleSkillList(List<skill.BattleSkillListResponse.BattleSkillInfo> skillMsg)
        {
            App.game.localUserData.battleSkills.Clear();
            for (int i = 0; i < LocalUserData.S_MaxBattleSkill; ++i)
            {
                App.game.localUserData.battleSkills.Add(new BattleSkill());
            }
            skill.BattleSkillListResponse.BattleSkillInfo si = null;
            BattleSkill skill = null;
            s_role_skill_data_info.s_role_skill_data_info_data skillData = null;
            List<s_skill_rune_info.s_skill_rune_info_data> DdRuneData = null;
            s_role_skill_data_info.s_role_skill_data_info_data skillData2 = null;

            for (int i = 0, max = skillMsg.Count; i < max; ++i)
            {
                si = skillMsg[i];
                // type selects the slot, 1-based, and must lie between 1 and S_MaxBattleSkill; for
                // example, type 2 fills the slot at index 1.
                skill = App.game.localUserData.battleSkills[si.type - 1] as BattleSkill;
                skill.Id = si.skill_id;
                skill.level = si.level;

                skillData = s_role_skill_data_info.GetDataById(si.skill_id);
                
                skill.CostType = (SkillCostTypeE)skillData.costType;
                skill.CostVal = skillData.costValue;
                // CostMp is set only for skills that cost MP, so other cost types leave the blank
                // entry's value.
                if (skill.CostType == SkillCostTypeE.MP)
                {
                    skill.CostMp = skill.CostVal;
                }
                skill.EnergyMax = skillData.energyMax;
                skill.EnergyInterval = skillData.energyInterval;
                skill.DurationMp = skillData.durationMP;

                // When this skill id appears as a runeId in the rune table, the icon comes from
                // the first matching rune's base skill; otherwise it comes from the skill itself.
                DdRuneData = s_skill_rune_info.GetDataByQuery(new string[] { "runeId" }, new string[] { "==" }, new string[] { si.skill_id.ToString() });
                if (DdRuneData.Count > 0)
                {
                    skillData2 = s_role_skill_data_info.GetDataById(DdRuneData[0].skillId);
                }
                else
                {
                    skillData2 = s_role_skill_data_info.GetDataById(si.skill_id);
                }
                skill.ShowIcon = skillData2.icon;


                // The flag is OR-ed across all skills and is not cleared here, so once true it
                // stays true through later calls of this method.
                App.game.localUserData.hasNewSkill |= si.has_new;
            }
            // The skill hint is updated only when the main city frame exists.
            if (MainCityFuncFrame.Instance != null)
            {
                MainCityFunc.Instance.SetAreaHint("skill", App.game.localUserData.hasNewSkill);
            }
        }
        public static void SendConfirmSkill(int type, bool hasNew)
        {
            ConnectingFrame.StartConnect(string.Empty);

            skill.ConfirmSkill cs = new skill.ConfirmSkill();
            cs.type = type;
            cs.has_new = hasNew;

            byte[] buf = SysUtil.GetByteFromProtoBuf(cs);

            NetMsg sendMsg = new NetMsg(SysUtil.MsgIdSplice(11, 12), buf);
            App.game.netMgr.SendMsg(sendMsg);
        }
        public static void ResponseConfirmSkill(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // The skill frame may be closed when the reply arrives, so it is notified only if its
            // instance exists.
            if (SkillFrame.Instance != null)
            {
                SkillFrame.Instance.ResponseConfirmSkill();
            }
        }
    }
}
