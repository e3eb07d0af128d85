/*
 * Builds tooltip contents from game data tables and hands them to the ToolTips frame for display.
 * Each public Create method has an overload without a position that forwards a fixed default
 * Vector3. Item, skill, attribute and string requests return early while a frame named "ToolTips"
 * already exists, so only one of those is shown at a time. Most paths read a record by id, turn
 * its text keys into localized strings through multiLangMgr and fill a ToolTipsUIInfo object. They
 * then register and show the frame and pass the object to ToolTips.Instance. The lazily created
 * singleton holds no other state.
 */
using System;
using UnityEngine;

namespace Seed
{
    internal class ToolTipsMgr
    {
        private static ToolTipsMgr instance = null;

        /// <summary>
        /// Creates the instance on first access and returns that same object until DestoryToolTips
        /// clears the field.
        /// </summary>
        public static ToolTipsMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ToolTipsMgr();
                }
                return instance;
            }
        }

        /// <summary>
        /// Only drops the singleton, so the next Instance access builds a fresh object; any tooltip
        /// frame already on screen is left as it is.
        /// </summary>
        public static void DestoryToolTips()
        {
            instance = null;
        }

        public void CreateItemTips(int itemId, Vector3 pos, int itemType)
        {
            // Item types other than 5 and 13 get no tooltip, and zero or negative ids are rejected
            // next.
            if (itemType != 5 && itemType != 13)
            {
                return;
            }
            if (itemId <= 0)
            {
                return;
            }
            // While a tooltip frame exists the request is ignored rather than replacing the
            // current one.
            if (App.game.guiMgr.getFrame("ToolTips") != null)
            {
                return;
            }
            s_item_info.s_item_info_data dataById = s_item_info.GetDataById(itemId);
            // bigtype 1 and 2 use the equipment layout, 3 shows the equipment layout of the item
            // it maps to, and every other value uses the plain item layout.
            if (dataById.bigtype == 1 || dataById.bigtype == 2)
            {
                this.CreateEquip(itemId, pos);
            }
            else if (dataById.bigtype == 3)
            {
                // If no compound record lists this id, GetCompoundItemId returns 0 and CreateEquip
                // looks up id 0.
                this.CreateEquip(this.GetCompoundItemId(itemId), pos);
            }
            else
            {
                this.CreateItem(itemId, pos);
            }
        }

        /// <summary>
        /// Scans compound records 1 through GetDataCount in order and returns queenid of the first
        /// one whose comma-separated frontid list contains id. Example: a record with frontid
        /// "101,102" and id 102 returns that record's queenid. Every frontid entry must parse as an
        /// int, or int.Parse throws.
        /// </summary>
        private int GetCompoundItemId(int id)
        {
            for (int i = 1; i <= s_compound_info.GetDataCount(); i++)
            {
                string[] array = s_compound_info.GetDataById(i).frontid.Split(new char[]
                {
                    ','
                });
                for (int j = 0; j < array.Length; j++)
                {
                    if (int.Parse(array[j]) == id)
                    {
                        return s_compound_info.GetDataById(i).queenid;
                    }
                }
            }
            // Reached only when no record matched; 0 is the not-found result.
            Debuger.Log("cant find queenid in compoundXml by frontid");
            return 0;
        }

        /// <summary>
        /// Same as the positioned overload, using the fixed default position.
        /// </summary>
        public void CreateItemTips(int itemId, int type)
        {
            this.CreateItemTips(itemId, new Vector3(99999f, 99999f, 0f), type);
        }

        /// <summary>
        /// Fills the plain item layout from the item record: name, quality background, describe2 as
        /// the type line, required level, and describe1 and describe3 as the two description texts.
        /// </summary>
        private void CreateItem(int itemId, Vector3 pos)
        {
            s_item_info.s_item_info_data dataById = s_item_info.GetDataById(itemId);
            ToolTipsUIInfo.ItemTipsInfo itemTipsInfo = new ToolTipsUIInfo.ItemTipsInfo();
            itemTipsInfo.name = App.game.multiLangMgr.GetText(dataById.name, null);
            itemTipsInfo.titleName = this.GetItemQualityTitle(dataById.quality);
            itemTipsInfo.type = App.game.multiLangMgr.GetText(dataById.describe2, null);
            itemTipsInfo.lv = dataById.requireLevel.ToString();
            itemTipsInfo.describe1 = App.game.multiLangMgr.GetText(dataById.describe1, null);
            itemTipsInfo.describe2 = App.game.multiLangMgr.GetText(dataById.describe3, null);
            // The frame is registered first so that Instance can be checked, then it is shown
            // before ToolTips.Instance receives the content; if Instance is still null, nothing is
            // displayed.
            ToolTipsFrame.Register();
            if (ToolTipsFrame.Instance != null)
            {
                App.game.guiMgr.ShowFrame("ToolTips", false);
                ToolTips.Instance.CreateItem(itemTipsInfo, pos);
            }
        }

        /// <summary>
        /// Maps item quality to a tooltip background sprite name: 2 to 6 give green, blue, purple,
        /// orange and yellow, while 0, 1 and any other value give an empty string.
        /// </summary>
        private string GetItemQualityTitle(int q)
        {
            string result = string.Empty;
            switch (q)
            {
                case 0:
                    result = string.Empty;
                    break;
                case 1:
                    result = string.Empty;
                    break;
                case 2:
                    result = "tooltips_bg_green";
                    break;
                case 3:
                    result = "tooltips_bg_blue";
                    break;
                case 4:
                    result = "tooltips_bg_purple";
                    break;
                case 5:
                    result = "tooltips_bg_orange";
                    break;
                case 6:
                    result = "tooltips_bg_yellow";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds the equipment layout. The job line depends on bigtype: for 1 it comes from
        /// requireCareer, for 2 it is the "pet" text, and otherwise it stays unset.
        /// </summary>
        private void CreateEquip(int eqId, Vector3 pos)
        {
            s_item_info.s_item_info_data dataById = s_item_info.GetDataById(eqId);
            ToolTipsUIInfo.EquipTipsInfo equipTipsInfo = new ToolTipsUIInfo.EquipTipsInfo();
            equipTipsInfo.name = App.game.multiLangMgr.GetText(dataById.name, null);
            equipTipsInfo.titleName = this.GetItemQualityTitle(dataById.quality);
            if (dataById.bigtype == 1)
            {
                // requireCareer maps to text keys as 1 to career_1, 2 to career_2, 3 to career_4
                // and 4 to career_3; any other value leaves job unset.
                if (dataById.requireCareer == 1)
                {
                    equipTipsInfo.job = App.game.multiLangMgr.GetText("career_1", null);
                }
                else if (dataById.requireCareer == 3)
                {
                    equipTipsInfo.job = App.game.multiLangMgr.GetText("career_4", null);
                }
                else if (dataById.requireCareer == 2)
                {
                    equipTipsInfo.job = App.game.multiLangMgr.GetText("career_2", null);
                }
                else if (dataById.requireCareer == 4)
                {
                    equipTipsInfo.job = App.game.multiLangMgr.GetText("career_3", null);
                }
            }
            else if (dataById.bigtype == 2)
            {
                equipTipsInfo.job = App.game.multiLangMgr.GetText("pet", null);
            }
            equipTipsInfo.type = App.game.multiLangMgr.GetText(dataById.describe2, null);
            equipTipsInfo.lv = dataById.requireLevel.ToString();
            // properties holds comma-separated property ids, and propertiesValue holds the
            // matching values at the same index. Example: "1,3" with "50,20" yields "<name of 1> :
            // 50" and "<name of 3> : 20". The value list needs at least as many entries, and an
            // empty properties string splits into one empty entry that int.Parse rejects.
            for (int i = 0; i < dataById.properties.Split(new char[]
            {
                ','
            }).Length; i++)
            {
                string item = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(int.Parse(dataById.properties.Split(new char[]
                {
                    ','
                })[i])).name, null) + " : " + dataById.propertiesValue.Split(new char[]
                {
                    ','
                })[i];
                equipTipsInfo.baseAttributeList.Add(item);
            }
            // Bonus attributes follow the same paired-list rule, using addProperties and
            // addPropertiesValue.
            for (int j = 0; j < dataById.addProperties.Split(new char[]
            {
                ','
            }).Length; j++)
            {
                string item2 = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(int.Parse(dataById.addProperties.Split(new char[]
                {
                    ','
                })[j])).name, null) + " : " + dataById.addPropertiesValue.Split(new char[]
                {
                    ','
                })[j];
                equipTipsInfo.addAttributeList.Add(item2);
            }
            equipTipsInfo.describe = App.game.multiLangMgr.GetText(dataById.describe1, null);
            ToolTipsFrame.Register();
            if (ToolTipsFrame.Instance != null)
            {
                App.game.guiMgr.ShowFrame("ToolTips", false);
                ToolTips.Instance.CreateEquip(equipTipsInfo, pos);
            }
        }

        public void CreateSkillTips(int skillId, Vector3 pos)
        {
            if (App.game.guiMgr.getFrame("ToolTips") != null)
            {
                return;
            }
            ToolTipsUIInfo.skillTipsInfo skillInfo = new ToolTipsUIInfo.skillTipsInfo();
            ToolTipsFrame.Register();
            if (ToolTipsFrame.Instance != null)
            {
                App.game.guiMgr.ShowFrame("ToolTips", false);
                ToolTips.Instance.CreateSkill(skillInfo, pos);
            }
        }

        public void CreateSkillTips(int skillId)
        {
            this.CreateSkillTips(skillId, new Vector3(99999f, 999999f, 0f));
        }

        /// <summary>
        /// Builds a skill tooltip from caller-supplied text: the values are copied into
        /// skillTipsInfo as given, with no table lookup or localization here.
        /// </summary>
        public void CreateSkillTips(string name, string type, string level, int cooldown, string curLevelDescribe, string nextLevelDescribe, string premise, Vector3 pos)
        {
            if (App.game.guiMgr.getFrame("ToolTips") != null)
            {
                return;
            }
            ToolTipsUIInfo.skillTipsInfo skillTipsInfo = new ToolTipsUIInfo.skillTipsInfo();
            skillTipsInfo.name = name;
            skillTipsInfo.type = type;
            skillTipsInfo.level = level;
            skillTipsInfo.cooldown = cooldown;
            skillTipsInfo.curLevelDescribe = curLevelDescribe;
            skillTipsInfo.nextLevelDescribe = nextLevelDescribe;
            skillTipsInfo.premise = premise;
            ToolTipsFrame.Register();
            if (ToolTipsFrame.Instance != null)
            {
                App.game.guiMgr.ShowFrame("ToolTips", false);
                ToolTips.Instance.CreateSkill(skillTipsInfo, pos);
            }
        }

        /// <summary>
        /// Same as the positioned overload, using the fixed default position.
        /// </summary>
        public void CreateSkillTips(string name, string type, string level, int cooldown, string curLevelDescribe, string nextLevelDescribe, string premise)
        {
            this.CreateSkillTips(name, type, level, cooldown, curLevelDescribe, nextLevelDescribe, premise, new Vector3(99999f, 99999f, 0f));
        }

        /// <summary>
        /// Reads the attribute's name and illustration keys from the common properties table,
        /// localizes both, and shows them as a plain name-and-text tooltip through
        /// CreateStringTips, which repeats the frame check.
        /// </summary>
        public void CreateAttributeTips(int attId, Vector3 pos)
        {
            if (App.game.guiMgr.getFrame("ToolTips") != null)
            {
                return;
            }
            string name = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(attId).name, null);
            string describe = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(attId).illustration, null);
            this.CreateStringTips(name, describe, pos);
        }

        public void CreateAttributeTips(int attId)
        {
            this.CreateAttributeTips(attId, new Vector3(99999f, 99999f, 0f));
        }

        /// <summary>
        /// Shows a name and description pair unless a tooltip frame already exists; the attribute
        /// path also ends here.
        /// </summary>
        public void CreateStringTips(string name, string describe, Vector3 pos)
        {
            if (App.game.guiMgr.getFrame("ToolTips") != null)
            {
                return;
            }
            ToolTipsFrame.Register();
            if (ToolTipsFrame.Instance != null)
            {
                App.game.guiMgr.ShowFrame("ToolTips", false);
                ToolTips.Instance.CreateString(name, describe, pos);
            }
        }

        public void CreateStringTips(string name, string describe)
        {
            this.CreateStringTips(name, describe, new Vector3(99999f, 99999f, 0f));
        }

        /// <summary>
        /// Builds the title layout from an optional remaining-time line, the describe3 text, and
        /// paired property lines.
        /// </summary>
        public void CreateTitleTips(int titleId, int disableTime, Vector3 pos)
        {
            s_title_info.s_title_info_data dataById = s_title_info.GetDataById(titleId);
            ToolTipsUIInfo.TitleTipsInfo titleTipsInfo = new ToolTipsUIInfo.TitleTipsInfo();
            string time = string.Empty;
            // A disableTime of 0 leaves time empty; otherwise it is a timestamp converted by
            // TimeMgr.FormatStamp, and the time line is filled only while NowEarlierThanIt holds
            // for it.
            if (disableTime != 0)
            {
                DateTime d = TimeMgr.FormatStamp(disableTime);
                if (App.game.timeMgr.NowEarlierThanIt(d))
                {
                    // When DtResult is before d, the span is negative, so Abs gives whole days and
                    // leftover hours. Example: a gap of 2 days 5 hours gives a span of -2 days -5
                    // hours, which fills text 700429 with "2" and "5".
                    TimeSpan span = App.game.timeMgr.DtResult.Subtract(d);
                    time = App.game.multiLangMgr.GetText(700429, new string[]
                    {
                        Mathf.Abs(span.Days).ToString(),
                        Mathf.Abs(span.Hours).ToString()
                    });
                }
            }
            titleTipsInfo.time = time;
            titleTipsInfo.describe = App.game.multiLangMgr.GetText(dataById.describe3, null);
            // Pairs property ids with values by index exactly as CreateEquip does, with the same
            // rules on list lengths and empty strings.
            for (int i = 0; i < dataById.properties.Split(new char[]
            {
                ','
            }).Length; i++)
            {
                string item = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(int.Parse(dataById.properties.Split(new char[]
                {
                    ','
                })[i])).name, null) + " : " + dataById.propertiesValue.Split(new char[]
                {
                    ','
                })[i];
                titleTipsInfo.attributeList.Add(item);
            }
            ToolTipsFrame.Register();
            if (ToolTipsFrame.Instance != null)
            {
                App.game.guiMgr.ShowFrame("ToolTips", false);
                ToolTips.Instance.CreateTitle(titleTipsInfo, pos);
            }
        }

        public void CreateTitleTips(int titleId, int disableTime)
        {
            this.CreateTitleTips(titleId, disableTime, new Vector3(99999f, 99999f, 0f));
        }
    }
}
