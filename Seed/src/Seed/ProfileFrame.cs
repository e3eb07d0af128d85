using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The profile screen ("Profile"): a role's information (another role's with the friend
    /// buttons), and for the local role its properties, power sources, titles and costumes, each
    /// on its tab and asked of the server when the tab is chosen; its feedback button opens the
    /// feedback screen.
    /// </summary>
    class ProfileFrame : GUIFrame
    {
        public static ProfileFrame Instance = null;

        // the relation to the role shown (contact.RelationLevel), -1 for none
        public int role_relation = -1;
        // the costume tab is the one shown
        public bool bFashion = false;
        // the properties shown are out of date (a costume changed): the tab asks for them again
        public bool bUpdateProp = true;

        private long roleId = 0;
        // the title asked to be worn, until the reply
        private int enableTitleId = 0;
        private List<FashionItem> fashionRows = new List<FashionItem>();
        // the period (pkg.ExtendTimeType) a buy or an extension asks for: 1 the time panel's first
        // day count, 2 its second
        private int period = 1;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ProfileFrame>("Profile");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Profile");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Profile_Info", Profile_Info);
            App.game.guiMgr.RegisterEvent("Profile_Attribute", Profile_Attribute);
            App.game.guiMgr.RegisterEvent("Profile_BattleScore", msg => MsgProfile.SendBattleScore());
            App.game.guiMgr.RegisterEvent("Profile_Title", msg => MsgRoleTitle.SendList());
            App.game.guiMgr.RegisterEvent("Profile_TitleTips", Profile_TitleTips);
            App.game.guiMgr.RegisterEvent("Profile_TitleEnable", Profile_TitleEnable);
            App.game.guiMgr.RegisterEvent("Profile_TitleDisable", msg => MsgRoleTitle.SendDisable());
            App.game.guiMgr.RegisterEvent("Profile_Fashion", msg => MsgUserInfo.FindPackageFashion());
            App.game.guiMgr.RegisterEvent("Profile_FashionOn", msg => FashionRequest(msg, MsgUserInfo.WearFashion));
            App.game.guiMgr.RegisterEvent("Profile_FashionOff", msg => FashionRequest(msg, MsgUserInfo.UnWearFashion));
            App.game.guiMgr.RegisterEvent("Profile_FashionBuy", msg => FashionRequest(msg, id => MsgUserInfo.BuyFashion(id, period)));
            App.game.guiMgr.RegisterEvent("Profile_FashionExtend", msg => FashionRequest(msg, id => MsgUserInfo.FashionExtendTime(id, period)));
            App.game.guiMgr.RegisterEvent("Profile_FashionPeriod", msg => ShowPeriods(int.Parse(msg)));
            App.game.guiMgr.RegisterEvent("Profile_AddFriend", msg => MsgFriends.SendAddFriend(roleId));
            App.game.guiMgr.RegisterEvent("Profile_DelFriend", msg => MsgFriends.SendDeleteFriend(roleId));
            App.game.guiMgr.RegisterEvent("Profile_Feedback", msg => FeedbackFrame.Register());
            App.game.guiMgr.RegisterCloseEvent("Profile", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            foreach (string name in new string[] { "Info", "Attribute", "BattleScore", "Title", "TitleTips", "TitleEnable", "TitleDisable",
                "Fashion", "FashionOn", "FashionOff", "FashionBuy", "FashionExtend", "FashionPeriod", "AddFriend", "DelFriend", "Feedback" })
            {
                App.game.guiMgr.UnRegisterEvent("Profile_" + name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("Profile");
        }

        private void Profile_Info(string msg)
        {
            bFashion = false;
            MsgProfile.SendProfileInfo(roleId);
        }

        public void initProfile(profile.ProfileInfoResponse data)
        {
            MultiLangMgr lang = App.game.multiLangMgr;
            Profile view = Profile.Instance;
            roleId = data.role_id;
            role_relation = (int)data.friend_relation_level;
            view.nameLab.text = data.name;
            view.levelLab.text = lang.GetText(909701, data.level);
            view.careerLab.text = lang.GetText(LangTypes.STR_CAREER_NAME + data.career - 1);
            view.vipLab.text = lang.GetText(909702, data.vip_level);
            view.powerLab.text = data.combat_power.ToString();
            view.guildLab.text = data.guild_name;
            view.titleLab.text = data.title_id > 0 ? s_title_info.GetDataById(data.title_id).describe2 : string.Empty;
            List<ProfileEquipmentItem> slots = view.equipment.EquipmentItems;
            for (int i = 0; i < slots.Count; i++)
            {
                bool worn = i < data.equipments.Count && data.equipments[i] > 0;
                slots[i].Icon.SetTexture(worn ? s_item_info.GetDataById(data.equipments[i]).icon : string.Empty);
            }

            bool isOther = roleId != 0 && roleId != App.game.localUserData.UserID;
            bool isFriend = data.friend_relation_level == contact.RelationLevel.FRIEND;
            if (!isOther)
            {
                // the title the server says the role wears
                App.game.localUserData.titleId = data.title_id;
            }
            view.IsOtherUser(isOther);
            view.Trans_AddFriendButton.localScale = isFriend ? Vector3.zero : Vector3.one;
            view.Trans_DelFriendButton.localScale = isFriend ? Vector3.one : Vector3.zero;
            if (!bFashion)
            {
                view.ShowTab(view.infoTran);
            }
        }

        /// <summary>
        /// Properties already shown and still current are shown again without asking.
        /// </summary>
        private void Profile_Attribute(string msg)
        {
            if (bUpdateProp)
            {
                MsgProfile.SendAttribute();
            }
            else
            {
                bFashion = false;
                Profile.Instance.ShowTab(Profile.Instance.attributeTran);
            }
        }

        public void initAttribute(profile.AttributeResponse data)
        {
            MultiLangMgr lang = App.game.multiLangMgr;
            StringBuilder text = new StringBuilder();
            foreach (profile.AttributeResponse.Attribute att in data.list)
            {
                text.Append(lang.GetText(909703, lang.GetText(s_common_properties_info.GetDataById(att.type).name), att.value)).Append('\n');
            }
            Profile.Instance.attributeLab.text = text.ToString().TrimEnd('\n');
            bUpdateProp = false;
            bFashion = false;
            Profile.Instance.ShowTab(Profile.Instance.attributeTran);
        }

        /// <summary>
        /// The power and what each source adds (source n's name is text 909710 + n).
        /// </summary>
        public void initBattleScore(profile.BattleScoreResponse data)
        {
            MultiLangMgr lang = App.game.multiLangMgr;
            StringBuilder text = new StringBuilder(lang.GetText(909704, data.total));
            foreach (profile.BattleScoreResponse.Score score in data.list)
            {
                text.Append('\n').Append(lang.GetText(909703, lang.GetText(909710 + score.type), score.value));
            }
            Profile.Instance.battleScoreLab.text = text.ToString();
            bFashion = false;
            Profile.Instance.ShowTab(Profile.Instance.battleScoreTran);
        }

        /// <summary>
        /// The titles held, grouped by their table type (group n's name is text 909720 + n), the
        /// worn one marked.
        /// </summary>
        public void ShowMyTitle(title.ListResponse response)
        {
            List<ProfileTitleUIInfo.Tag> tags = new List<ProfileTitleUIInfo.Tag>();
            foreach (title.ListResponse.Title t in response.list)
            {
                s_title_info.s_title_info_data data = s_title_info.GetDataById(t.title_id);
                ProfileTitleUIInfo.Tag tag = tags.Find(g => g.type == data.type);
                if (tag == null)
                {
                    tag = new ProfileTitleUIInfo.Tag();
                    tag.type = data.type;
                    tag.titleName = App.game.multiLangMgr.GetText(909720 + data.type);
                    tag.itemList = new List<ProfileTitleUIInfo.Item>();
                    tags.Add(tag);
                }
                ProfileTitleUIInfo.Item item = new ProfileTitleUIInfo.Item();
                item.titleId = t.title_id;
                item.disableTime = t.disable_time;
                item.resType = 1;
                item.resName = data.describe2;
                tag.itemList.Add(item);
            }
            Profile.Instance.SetTitles(tags);
            Profile.Instance.SetTitleEnable(App.game.localUserData.titleId);
            bFashion = false;
            Profile.Instance.ShowTab(Profile.Instance.titleTran);
        }

        /// <summary>
        /// msg is "id,disableTime".
        /// </summary>
        private void Profile_TitleTips(string msg)
        {
            string[] parts = msg.Split(',');
            ToolTipsMgr.Instance.CreateTitleTips(int.Parse(parts[0]), int.Parse(parts[1]));
        }

        private void Profile_TitleEnable(string msg)
        {
            enableTitleId = int.Parse(msg);
            MsgRoleTitle.SendEnable(enableTitleId);
        }

        /// <summary>
        /// The title asked for is worn (true) or the worn one taken off.
        /// </summary>
        public void myTitleState(bool enable)
        {
            App.game.localUserData.titleId = enable ? enableTitleId : 0;
            Profile.Instance.SetTitleEnable(App.game.localUserData.titleId);
            Profile.Instance.titleLab.text = enable ? s_title_info.GetDataById(enableTitleId).describe2 : string.Empty;
        }

        public void InitFashionTab()
        {
            Profile.Instance.ShowTab(Profile.Instance.fashionTran);
        }

        /// <summary>
        /// One row a costume of the career, weapon costumes first; the time panel shows the first
        /// worn one.
        /// </summary>
        public void UpdateFashions()
        {
            List<FashionInfo> weapons = FashionMgr.Instance.GetFashionsByType(1);
            List<FashionInfo> chests = FashionMgr.Instance.GetFashionsByType(2);
            fashionRows = Profile.Instance.CreateFashionItems(weapons.Count, chests.Count);
            weapons.AddRange(chests);
            for (int i = 0; i < fashionRows.Count; i++)
            {
                FillFashion(fashionRows[i], weapons[i]);
            }
            FashionInfo worn = weapons.Find(f => f.state == 2);
            if (worn != null)
            {
                UpdateTime(worn);
            }
            ShowPeriods(period);
            InitFashionTab();
        }

        /// <summary>
        /// The time panel's day counts (config fashion_time_days), the chosen one marked, and the
        /// chosen period's price (fashion_time_price).
        /// </summary>
        private void ShowPeriods(int chosen)
        {
            period = chosen;
            FashionTimeItem panel = Profile.Instance.fashionTimeItem;
            string[] days = SysDef.GetConfig("fashion_time_days").Split(',');
            panel.day1.text = (period == 1 ? "> " : string.Empty) + App.game.multiLangMgr.GetText(909707, days[0]);
            panel.day2.text = (period == 2 ? "> " : string.Empty) + App.game.multiLangMgr.GetText(909707, days[1]);
            panel.count.text = SysDef.GetConfig("fashion_time_price").Split(',')[period - 1];
            // The prefab's day buttons: a touch chooses that period.
            UILabel[] dayLabels = { panel.day1, panel.day2 };
            for (int i = 0; i < dayLabels.Length; i++)
            {
                NGUIButtonEvent button = dayLabels[i].GetComponent<NGUIButtonEvent>();
                button.EventName = "Profile_FashionPeriod";
                button.Tag = (i + 1).ToString();
            }
        }

        private void FillFashion(FashionItem row, FashionInfo info)
        {
            s_item_info.s_item_info_data data = s_item_info.GetDataById(info.fashionid);
            MultiLangMgr lang = App.game.multiLangMgr;
            row.id = info.fashionid;
            row.name = "fashion" + info.fashionid;
            row.icon.SetTexture(data.icon);
            row.fashionname.text = lang.GetText(data.name);
            UILabel[] props = { row.prop1, row.prop2, row.prop3 };
            string[] ids = data.properties.Split(',');
            string[] values = data.propertiesValue.Split(',');
            for (int i = 0; i < props.Length; i++)
            {
                props[i].text = i < ids.Length && ids[i].Length > 0 ? lang.GetText(909703, lang.GetText(s_common_properties_info.GetDataById(int.Parse(ids[i])).name), values[i]) : string.Empty;
            }
            UpdateFashionRow(row, info);
        }

        /// <summary>
        /// Not owned: the take-on button buys it; owned: it puts it on; worn: the take-off button
        /// shows.
        /// </summary>
        private void UpdateFashionRow(FashionItem row, FashionInfo info)
        {
            row.takeonbutton.EventName = info.state == 0 ? "Profile_FashionBuy" : "Profile_FashionOn";
            row.takeonbutton.Tag = info.fashionid.ToString();
            row.takeoffbutton.EventName = "Profile_FashionOff";
            row.takeoffbutton.Tag = info.fashionid.ToString();
            row.takeonbutton.gameObject.SetActive(info.state != 2);
            row.takeoffbutton.gameObject.SetActive(info.state == 2);
            row.tryobj.SetActive(info.uistate == 1);
        }

        private void FashionRequest(string msg, System.Action<int> send)
        {
            FashionMgr.Instance.CurFashionID = int.Parse(msg);
            send(FashionMgr.Instance.CurFashionID);
        }

        /// <summary>
        /// The costume of a slot changed (isChest: the chest slot): the properties are out of date.
        /// </summary>
        public void changeFashion(bool isChest)
        {
            bUpdateProp = true;
            RefreshFashionRows(isChest ? 2 : 1);
        }

        /// <summary>
        /// A costume's state changed, and with it maybe another's of its slot: the slot's rows
        /// show their states again, the time panel the costume put on.
        /// </summary>
        public void UpdateFashionState(FashionInfo info)
        {
            RefreshFashionRows(info.type);
            if (info.state == 2)
            {
                UpdateTime(info);
            }
        }

        public void UpdateFashionUIState(FashionInfo info)
        {
            RefreshFashionRows(info.type);
        }

        private void RefreshFashionRows(int type)
        {
            foreach (FashionItem row in fashionRows)
            {
                FashionInfo info = FashionMgr.Instance.GetFashionById(row.id);
                if (info != null && info.type == type)
                {
                    UpdateFashionRow(row, info);
                }
            }
        }

        /// <summary>
        /// The time panel of the costume: its name and the days left (level; 0 no limit).
        /// </summary>
        public void UpdateTime(FashionInfo info)
        {
            FashionTimeItem panel = Profile.Instance.fashionTimeItem;
            s_item_info.s_item_info_data data = s_item_info.GetDataById(info.fashionid);
            panel.itemid = info.fashionid;
            panel.itemname.text = App.game.multiLangMgr.GetText(data.name);
            panel.icon.SetTexture(data.icon);
            panel.time.text = info.level > 0 ? App.game.multiLangMgr.GetText(909705, info.level) : App.game.multiLangMgr.GetText(909706);
            panel.delaybutton.EventName = "Profile_FashionExtend";
            panel.delaybutton.Tag = info.fashionid.ToString();
        }
    }
}
