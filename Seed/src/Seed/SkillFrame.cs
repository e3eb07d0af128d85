/*
 * Drives the skill screen, which has three linked selections: a group index, a skill index within
 * that group, and a rune index within that skill. The CurGroup, CurSkill and CurRune properties
 * resolve these indices against SkillMgr each time they are read. Each button handler checks what
 * it can on the client and sends a request. The matching Response method then updates SkillMgr's
 * data for the current selection, redraws, and resends the battle skill list when the skill in use
 * changes. Because the responses act on whatever is selected when they arrive, the selection must
 * not change between a request and its reply.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The skill screen ("Skill"): the groups with their level, the skills of the chosen group and
    /// the runes of the chosen skill. A group is upgraded with gold and essence; a skill is put to
    /// use in its group; a rune is activated (SkillRuneActivate) and then used in place of its
    /// skill. Button tags carry the index of the group, skill or rune.
    /// </summary>
    class SkillFrame : GUIFrame
    {
        public static SkillFrame Instance = null;

        /// <summary>
        /// An index into SkillMgr's groupList, not a group type.
        /// </summary>
        private int curGroup = 0;
        /// <summary>
        /// An index into the current group's skillList.
        /// </summary>
        private int curSkill = 0;
        /// <summary>
        /// An index into the current skill's runeList. It may point past the end; CurRune then
        /// returns null.
        /// </summary>
        private int curRune = 0;
        // the skill or rune asked to be used, until the reply
        private int switchRuneId = 0;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SkillFrame>("Skill");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Skill");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Skill_Group", Skill_Group);
            App.game.guiMgr.RegisterEvent("Skill_Item", Skill_Item);
            App.game.guiMgr.RegisterEvent("Skill_Use", Skill_Use);
            App.game.guiMgr.RegisterEvent("Skill_Upgrade", Skill_Upgrade);
            App.game.guiMgr.RegisterEvent("Skill_Rune", Skill_Rune);
            App.game.guiMgr.RegisterEvent("Skill_RuneActivate", Skill_RuneActivate);
            App.game.guiMgr.RegisterEvent("Skill_RuneUse", Skill_RuneUse);
            App.game.guiMgr.RegisterCloseEvent("Skill", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            // the lists go with the screen, however it closes
            SkillMgr.DestorySkillMgr();
            App.game.guiMgr.UnRegisterEvent("Skill_Group");
            App.game.guiMgr.UnRegisterEvent("Skill_Item");
            App.game.guiMgr.UnRegisterEvent("Skill_Use");
            App.game.guiMgr.UnRegisterEvent("Skill_Upgrade");
            App.game.guiMgr.UnRegisterEvent("Skill_Rune");
            App.game.guiMgr.UnRegisterEvent("Skill_RuneActivate");
            App.game.guiMgr.UnRegisterEvent("Skill_RuneUse");
            App.game.guiMgr.UnRegisterCloseEvent("Skill");
        }

        private SkillMgr.SkillGroupInfo CurGroup
        {
            get { return SkillMgr.Instance.GetSkillGroupInfoByIndex(curGroup); }
        }

        private SkillMgr.SkillInfo CurSkill
        {
            get { return CurGroup.skillList[curSkill] as SkillMgr.SkillInfo; }
        }

        private SkillMgr.RuneInfo CurRune
        {
            // Null when the skill has fewer runes than curRune, for example a skill with no runes
            // at all.
            get { return CurSkill.runeList.Count > curRune ? CurSkill.runeList[curRune] as SkillMgr.RuneInfo : null; }
        }

        public void InitSkill()
        {
            // Every opening starts on the first group, skill and rune.
            curGroup = 0;
            curSkill = 0;
            curRune = 0;
            Skill.Instance.SetCharacterBg(App.game.localUserData.Career);
            ShowGroups();
            ShowInfos();
        }

        private void ShowGroups()
        {
            Skill.Instance.SetMoney((int)App.game.localUserData.Coin);
            Skill.Instance.SetCoin(App.game.localUserData.Essence);
            for (int i = 0; i < SkillMgr.Instance.groupList.Count; i++)
            {
                SkillMgr.SkillGroupInfo gi = SkillMgr.Instance.groupList[i];
                Skill.Instance.skillGroup.SetGroupOpen(i, gi.isOpen, gi.icon);
                Skill.Instance.skillGroup.SetGroupLv(i, gi.level);
                // isNew drives the per-group mark that the server is told about in Skill_Group.
                Skill.Instance.skillGroup.SetGroupConfirmByIndex(i, gi.isNew);
            }
            Skill.Instance.skillGroup.SetClickGroupEffectByIndex(curGroup);
        }

        /// <summary>
        /// The chosen group's skills, the chosen skill's text and upgrade cost, and its runes.
        /// </summary>
        public void ShowInfos()
        {
            MultiLangMgr lang = App.game.multiLangMgr;
            SkillMgr.SkillGroupInfo gi = CurGroup;
            SkillItems items = Skill.Instance.skillItems;
            for (int j = 0; j < gi.skillList.Count; j++)
            {
                SkillMgr.SkillInfo si = gi.skillList[j] as SkillMgr.SkillInfo;
                items.SetItemIcon(j, si.iconName);
                // A locked skill shows level 0; any other skill shows its group's level, since the
                // level belongs to the group.
                items.SetItemLv(j, si.state == SkillMgr.SkillStateE.LOCK ? 0 : gi.level);
                items.SetName(j, lang.GetText(s_role_skill_data_info.GetDataById(si.skillId).name));
                // A skill in use and a locked skill each get a label; an open skill that is not in
                // use gets none.
                items.SetUseLab(j, si.state == SkillMgr.SkillStateE.ENABLE ? lang.GetText(909831) : si.state == SkillMgr.SkillStateE.LOCK ? lang.GetText(909832) : string.Empty);
                items.SetCheckBgItemByIndex(j, j == curSkill);
                items.SetSkillConfirmByIndex(j, si.isNew);
            }
            items.SetClickItemEffectByIndex(curSkill);

            SkillMgr.SkillInfo skill = CurSkill;
            s_role_skill_data_info.s_role_skill_data_info_data data = s_role_skill_data_info.GetDataById(skill.skillId);
            Skill.Instance.skillInfo.Name.text = lang.GetText(data.name);
            Skill.Instance.skillInfo.Describe1.text = lang.GetText(data.describe);
            Skill.Instance.skillInfo.essence.text = lang.GetText(909833, gi.upNeedMoney, gi.upNeedEssence);
            // Scaling to zero hides the upgrade button while the group is closed.
            Skill.Instance.skillInfo.upLevelBtnTran.localScale = gi.isOpen ? Vector3.one : Vector3.zero;

            RuneItems runes = Skill.Instance.runeItems;
            // Runes are only offered once their skill is not locked.
            runes.SetOpenRune(skill.state != SkillMgr.SkillStateE.LOCK, lang.GetText(909834));
            runes.costLab.text = lang.GetText(909835, SkillMgr.Instance.RuneTotalNum);
            for (int k = 0; k < skill.runeList.Count; k++)
            {
                SkillMgr.RuneInfo ri = skill.runeList[k] as SkillMgr.RuneInfo;
                bool locked = ri.state == SkillMgr.SkillStateE.LOCK;
                runes.SetItemIcon(k, ri.icon, locked);
                runes.SetItemIconBg(k, locked ? 0 : App.game.localUserData.Career);
                // A rune is checked when it is the id the skill currently uses in battle.
                runes.SetCheck(k, ri.runeId == skill.enableSkillId);
            }
            SkillMgr.RuneInfo rune = CurRune;
            if (rune != null)
            {
                runes.SetClickItemEffectByIndex(curRune);
                bool locked = rune.state == SkillMgr.SkillStateE.LOCK;
                runes.instruction.text = lang.GetText(s_role_skill_data_info.GetDataById(rune.runeId).describe);
                // The button text depends on whether the rune is the one in use.
                runes.btnLab.text = lang.GetText(rune.runeId == skill.enableSkillId ? 909846 : 909845);
                // A locked rune shows the activate button; an open rune shows the use button
                // instead.
                runes.activeBtn.localScale = locked ? Vector3.one : Vector3.zero;
                runes.disActiveBtn.localScale = locked ? Vector3.zero : Vector3.one;
            }
            else
            {
                // With no rune at the chosen index, the text is cleared and both buttons are
                // hidden.
                runes.instruction.text = runes.btnLab.text = string.Empty;
                runes.activeBtn.localScale = runes.disActiveBtn.localScale = Vector3.zero;
            }
        }

        /// <summary>
        /// Choosing a group with new skills tells the server they have been seen.
        /// </summary>
        private void Skill_Group(string msg)
        {
            int index = int.Parse(msg);
            SkillMgr.SkillGroupInfo gi = SkillMgr.Instance.GetSkillGroupInfoByIndex(index);
            // A closed group is refused before the selection changes, so the previous choice
            // stays.
            if (!gi.isOpen)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909836));
                return;
            }
            curGroup = index;
            // Skill and rune go back to 0 because the old indices belong to another group's lists.
            curSkill = 0;
            curRune = 0;
            if (gi.isNew)
            {
                // The seen-request is sent only for groups still marked new; ResponseConfirmSkill
                // clears the marks.
                MsgSkill.SendConfirmSkill(gi.type, false);
            }
            ShowGroups();
            ShowInfos();
        }

        private void Skill_Item(string msg)
        {
            curSkill = int.Parse(msg);
            // A new skill starts on its first rune.
            curRune = 0;
            ShowInfos();
        }

        private void Skill_Rune(string msg)
        {
            curRune = int.Parse(msg);
            ShowInfos();
        }

        private void Skill_Use(string msg)
        {
            if (CurSkill.state == SkillMgr.SkillStateE.LOCK)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909832));
                return;
            }
            // Only an open skill sends a switch. A skill already in use (ENABLE) does nothing, and
            // the server is told just the group type, so ResponseSwitchSkill relies on curSkill
            // still pointing at this skill.
            if (CurSkill.state == SkillMgr.SkillStateE.OPEN)
            {
                MsgSkill.SendSwitchSkill(CurGroup.type);
            }
        }

        /// <summary>
        /// A group upgrades while its table has a next level and the gold and essence are held.
        /// </summary>
        private void Skill_Upgrade(string msg)
        {
            SkillMgr.SkillGroupInfo gi = CurGroup;
            // A missing row for the next level means the group is at its top level.
            if (UpgradeData(gi.type, gi.level + 1) == null)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909837));
                return;
            }
            // The costs checked are the group's stored upNeedMoney and upNeedEssence, which
            // ResponseUpgradeLevel keeps up to date.
            if (App.game.localUserData.Coin < gi.upNeedMoney || App.game.localUserData.Essence < gi.upNeedEssence)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909838));
                return;
            }
            MsgSkill.SendUpgradeLevel(gi.type);
        }

        /// <summary>
        /// Runes open in order, once their skill is open.
        /// </summary>
        private void Skill_RuneActivate(string msg)
        {
            SkillMgr.RuneInfo rune = CurRune;
            // Nothing happens without a rune or when it is already open.
            if (rune == null || rune.state != SkillMgr.SkillStateE.LOCK)
            {
                return;
            }
            if (CurSkill.state == SkillMgr.SkillStateE.LOCK)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909834));
                return;
            }
            // The previous rune must be open first. For example, choosing rune 2 while rune 1 is
            // locked is refused, while rune 0 has no predecessor to check.
            if (curRune > 0 && (CurSkill.runeList[curRune - 1] as SkillMgr.RuneInfo).state == SkillMgr.SkillStateE.LOCK)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909839));
                return;
            }
            // The activation window takes over from here; SkillRuneActivateFrame checks the stones
            // and sends the request.
            SkillRuneActivateFrame.Register(rune.runeId);
        }

        /// <summary>
        /// Uses the chosen rune in place of its skill, or the skill again when the rune is in use.
        /// </summary>
        private void Skill_RuneUse(string msg)
        {
            SkillMgr.RuneInfo rune = CurRune;
            if (rune == null || rune.state == SkillMgr.SkillStateE.LOCK)
            {
                return;
            }
            // This works as a toggle. If skill S has rune R in use, S is asked for; otherwise R
            // is. The id is kept for ResponseSwitchRune, because the reply does not carry it.
            switchRuneId = CurSkill.enableSkillId == rune.runeId ? CurSkill.skillId : rune.runeId;
            MsgSkill.SendSwitchRune(switchRuneId);
        }

        private static s_skill_upgrade_info.s_skill_upgrade_info_data UpgradeData(int type, int level)
        {
            // Finds the rows whose type and level both equal the arguments, returning the first
            // one or null when none match.
            System.Collections.Generic.List<s_skill_upgrade_info.s_skill_upgrade_info_data> data = s_skill_upgrade_info.GetDataByQuery(new string[] { "type", "level" }, new string[] { "==", "==" }, new string[] { type.ToString(), level.ToString() });
            return data.Count > 0 ? data[0] : null;
        }

        public void ResponseUpgradeLevel()
        {
            SkillMgr.SkillGroupInfo gi = CurGroup;
            // The level rises first, so the costs read next are from the new level's row. For
            // example, going from 3 to 4 loads row 4, and the next upgrade will then need row 5 to
            // exist. Row 4 is known to exist because Skill_Upgrade checked it before sending.
            gi.level++;
            s_skill_upgrade_info.s_skill_upgrade_info_data data = UpgradeData(gi.type, gi.level);
            gi.upNeedMoney = data.costGold;
            gi.upNeedEssence = data.costEssence;
            ShowGroups();
            ShowInfos();
        }

        /// <summary>
        /// The chosen skill becomes its group's skill in battle.
        /// </summary>
        public void ResponseSwitchSkill()
        {
            SkillMgr.SkillGroupInfo gi = CurGroup;
            // Any skill of the group still in use is returned to OPEN, so only one skill per group
            // is ENABLE.
            foreach (SkillMgr.SkillInfo si in gi.skillList)
            {
                if (si.state == SkillMgr.SkillStateE.ENABLE)
                {
                    si.state = SkillMgr.SkillStateE.OPEN;
                }
            }
            CurSkill.state = SkillMgr.SkillStateE.ENABLE;
            gi.enableSkillId = CurSkill.skillId;
            // The group icon follows the skill in use.
            gi.icon = CurSkill.iconName;
            Skill.Instance.skillItems.SetConfigItem(curSkill, curGroup);
            ShowGroups();
            ShowInfos();
            // The battle list is resent after each change of the skill in use.
            MsgSkill.SendBattleSkillList();
        }

        public void ResponseSwitchRune()
        {
            // switchRuneId is the id Skill_RuneUse stored, either the rune or its skill.
            CurSkill.enableSkillId = switchRuneId;
            ShowInfos();
            MsgSkill.SendBattleSkillList();
        }

        public void ResponseActivateRune()
        {
            SkillMgr.RuneInfo rune = CurRune;
            // Acts on the currently chosen rune, so the selection must still be the one that was
            // activated. The rune's real icon replaces its locked icon.
            rune.state = SkillMgr.SkillStateE.OPEN;
            rune.icon = s_role_skill_data_info.GetDataById(rune.runeId).icon;
            ShowInfos();
        }

        /// <summary>
        /// The chosen group's new skills are seen; the main screen's skill hint stays while any
        /// group has new ones.
        /// </summary>
        public void ResponseConfirmSkill()
        {
            CurGroup.isNew = false;
            foreach (SkillMgr.SkillInfo si in CurGroup.skillList)
            {
                si.isNew = false;
            }
            // The hint is computed across all groups, not just the current one, so it stays on
            // while any other group is still new.
            App.game.localUserData.hasNewSkill = SkillMgr.Instance.groupList.Exists(g => g.isNew);
            App.game.localUserData.menuMgr.SpecialMenuHint("skill", App.game.localUserData.hasNewSkill);
            ShowGroups();
            ShowInfos();
        }
    }
}
