/*
 * Caches the own guild's data on the client and draws it into the panels of MyGuildFrame, picked
 * by index: 0 hall, 1 manage, 2 buildings, 3 skills, 4 activities, 5 shop, 6 rankings. A server
 * response enters through a Show method, which replaces the cached list and calls the matching
 * Refresh method to build RowInfo rows for that panel. A request goes out through MsgMyGuild only
 * after its details are saved in private fields. The matching Over, Success or Remove method reads
 * those fields back, so each field holds only the latest request of its kind. Every refresh stops
 * early when no MyGuildFrame is open, and the data stays cached until the frame is next drawn.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The player's guild as the own-guild screen shows it: the hall, members, applicants,
    /// buildings, skills, goods, activities and rankings. A request that changes something keeps
    /// what it asked for (the applicant, member, position, text, skill or goods) until its reply
    /// confirms it; the lists are then changed here, not fetched again.
    /// </summary>
    class MyGuildMgr
    {
        private static MyGuildMgr instance = null;
        /// <summary>
        /// Created the first time Instance is read, then kept for the rest of the run; every caller
        /// shares this one object and its cached lists.
        /// </summary>
        public static MyGuildMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MyGuildMgr();
                }
                return instance;
            }
        }

        /// <summary>
        /// Filled by ShowHall from the enter-group response. MemberNumber is later recounted from
        /// the member list by ShowMember, RemoveMember and RemoveApply.
        /// </summary>
        public string GuildName = string.Empty;
        public int MyGuildLevel;
        public int GuildMoney;
        public int MemberNumber;
        public int MemberMax;
        public string Notice = string.Empty;
        public string Declaration = string.Empty;
        /// <summary>
        /// 1 chairman, 2 vice chairman, 4 member.
        /// </summary>
        public int MyPosition;
        /// <summary>
        /// MyContribution is the balance that shop purchases lower and that the skill and shop
        /// headers show. MyContributions only ever grows in this class, and the hall shows the two
        /// as "balance/total".
        /// </summary>
        public int MyContribution;
        public int MyContributions;
        public int contributionTime;
        public int contributionTimeMax;
        /// <summary>
        /// Seconds left of a dissolve the chairman ordered; 0 or -1 when none is pending.
        /// </summary>
        public int dissoluteTime = -1;

        /// <summary>
        /// True for positions 1 and 2. It decides who gets the kick and position buttons, the
        /// building upgrade buttons and the right to pay an activity fee.
        /// </summary>
        public bool canEdit
        {
            get { return MyPosition == 1 || MyPosition == 2; }
        }

        /// <summary>
        /// Each Show method builds a new list from the response, so adding or removing entries here
        /// leaves the response's own list as it was. The element objects are still shared with the
        /// response.
        /// </summary>
        private List<group.FindMemberResponse.MemberInfo> members = new List<group.FindMemberResponse.MemberInfo>();
        private List<group.FindApplyResponse.ApplyInfo> applys = new List<group.FindApplyResponse.ApplyInfo>();
        private List<group.FindGroupSkillResponse.SkillInfo> skills = new List<group.FindGroupSkillResponse.SkillInfo>();
        private List<group.FindBuildsResponse.BuildInfo> builds = new List<group.FindBuildsResponse.BuildInfo>();
        private List<guild.ListResponse.Activity> activities = new List<guild.ListResponse.Activity>();

        /// <summary>
        /// Written when a request is sent and read by its reply handler. handledRoleId is shared by
        /// kick, position change and applicant handling, so it always names the last of these
        /// requests.
        /// </summary>
        private group.EditGroup.SaveType editType;
        private string editText;
        private long handledRoleId;
        private bool accepted;
        private int newPosition;
        private int skillId;
        private int goodsPrice;

        public void ShowHall(group.EnterGroupResponse resp)
        {
            GuildName = resp.name;
            MyGuildLevel = resp.level;
            GuildMoney = resp.money;
            MemberNumber = resp.member_number;
            MemberMax = resp.member_max;
            Notice = resp.notice;
            Declaration = resp.declaration;
            MyPosition = resp.position;
            MyContribution = resp.contribution;
            MyContributions = resp.contributions;
            contributionTime = resp.contribution_time;
            contributionTimeMax = resp.contribution_time_max;
            dissoluteTime = resp.dissolute_time;
            // The guild id is narrowed to int for the local user data.
            App.game.localUserData.MyGuildId = (int)resp.group_id;
            App.game.localUserData.myGuildName = resp.name;
            App.game.localUserData.myGuildStatusId = resp.position;
            // The state above is kept even with no frame open; only the drawing and the applicant
            // check are skipped.
            if (MyGuildFrame.Instance == null)
            {
                return;
            }
            RefreshHall();
            // Only those who may handle applicants hear of waiting ones.
            MsgMyGuild.CheckMemberUnhandle();
        }

        private void RefreshHall()
        {
            // This dereferences MyGuildFrame.Instance without checking it, so every caller checks
            // the frame first. Opening panel 0 also switches the frame to the hall.
            MyGuildHall hall = MyGuildFrame.Instance.OpenPanel<MyGuildHall>(0);
            if (hall == null)
            {
                return;
            }
            hall.nameLab.text = GuildName;
            hall.levelLab.text = MyGuildLevel.ToString();
            hall.moneyLab.text = GuildMoney.ToString();
            // Shown as "count/max", for example "12/30".
            hall.memberLab.text = MemberNumber + "/" + MemberMax;
            hall.positionLab.text = PositionName(MyPosition);
            hall.contributeLab.text = MyContribution + "/" + MyContributions;
            hall.noticeLab.text = Notice;
            hall.declarationLab.text = Declaration;
            // The text appears only while a dissolve is counting down, for example 3600 seconds
            // formatted by CommonTools.FormatTime. Both 0 and -1 leave it empty.
            hall.dissolveLab.text = dissoluteTime > 0 ? App.game.multiLangMgr.GetText("league_dissolve_time", CommonTools.FormatTime(dissoluteTime)) : string.Empty;
        }

        public static string PositionName(int position)
        {
            // The position id is the key into the s_sociaty_right_info table. An id with no row
            // gives an empty name, not null.
            s_sociaty_right_info.s_sociaty_right_info_data right = s_sociaty_right_info.GetDataById(position);
            return right == null ? string.Empty : App.game.multiLangMgr.GetText(right.title1_id);
        }

        /// <summary>
        /// The notice and the declaration go in different argument slots of SendEditGroup. The type
        /// and text are kept so ChangeGuildTextOver can apply them when the reply comes.
        /// </summary>
        public void EditText(group.EditGroup.SaveType type, string text)
        {
            editType = type;
            editText = text;
            if (type == group.EditGroup.SaveType.NOTICE)
            {
                MsgMyGuild.SendEditGroup(type, 0, string.Empty, text);
            }
            else
            {
                MsgMyGuild.SendEditGroup(type, 0, text);
            }
        }

        public void ChangeGuildTextOver()
        {
            // Every type other than NOTICE is stored as the declaration.
            if (editType == group.EditGroup.SaveType.NOTICE)
            {
                Notice = editText;
            }
            else
            {
                Declaration = editText;
            }
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("league_edit_succeed"));
            // The success tip always shows; the hall is redrawn only if the frame is open.
            if (MyGuildFrame.Instance != null)
            {
                RefreshHall();
            }
        }

        public void ShowMember(group.FindMemberResponse resp)
        {
            members = new List<group.FindMemberResponse.MemberInfo>(resp.members);
            // The actual list length replaces the member_number the hall response gave.
            MemberNumber = members.Count;
            RefreshMember();
        }

        private void RefreshMember()
        {
            // Unlike RefreshHall, this checks the frame itself, so callers need not. Opening panel
            // 1 switches the frame to the manage panel.
            MyGuildManage manage = MyGuildFrame.Instance == null ? null : MyGuildFrame.Instance.OpenPanel<MyGuildManage>(1);
            if (manage == null)
            {
                return;
            }
            List<MyGuildUIInfo.RowInfo> rows = new List<MyGuildUIInfo.RowInfo>();
            foreach (group.FindMemberResponse.MemberInfo member in members)
            {
                MyGuildUIInfo.RowInfo row = new MyGuildUIInfo.RowInfo();
                row.icon = CommonTools.GetHeadIcon(member.career);
                row.name = member.role_name;
                row.level = member.level.ToString();
                row.info = PositionName(member.position) + " " + member.contributions;
                row.tag = member.role_id.ToString();
                // A chairman or vice chairman manages the members below them.
                if (canEdit && member.position > MyPosition && member.role_id != App.game.localUserData.UserID)
                {
                    // Position numbers grow downward (1, 2, 4), so "below" means a larger number,
                    // and the player's own row never gets buttons. For example, a vice chairman
                    // (2) gets buttons on members (4) but not on the chairman (1) or on another
                    // vice chairman.
                    row.event1 = "MyGuild_Kick";
                    row.button1 = App.game.multiLangMgr.GetText("league_kick");
                    row.event2 = "MyGuild_Position";
                    // The label follows the same toggle that ChangeMemberPosition sends: a vice
                    // chairman is offered demotion, a member promotion.
                    row.button2 = App.game.multiLangMgr.GetText(member.position == 2 ? "league_demote" : "league_promote");
                }
                rows.Add(row);
            }
            manage.member.SetInfo(MemberNumber + "/" + MemberMax, rows);
            // The dissolve button is enabled only while no dissolve is pending.
            manage.member.SetDissolveButtonState(dissoluteTime <= 0);
        }

        public void KickMember(long roleId)
        {
            // Kept so RemoveMember knows whom to drop when the reply arrives.
            handledRoleId = roleId;
            MsgMyGuild.SendKickMember((int)roleId);
        }

        public void RemoveMember()
        {
            // Removes every entry with that id. If none matches, the list stays the same, but the
            // count is still recomputed and the panel redrawn.
            members.RemoveAll(m => m.role_id == handledRoleId);
            MemberNumber = members.Count;
            RefreshMember();
        }

        /// <summary>
        /// A member becomes vice chairman, a vice chairman becomes a member again.
        /// </summary>
        public void ChangeMemberPosition(long roleId)
        {
            // Only a member in the cached list can be changed; an unknown id sends nothing.
            group.FindMemberResponse.MemberInfo member = members.Find(m => m.role_id == roleId);
            if (member == null)
            {
                return;
            }
            handledRoleId = roleId;
            // 2 becomes 4 and any other position becomes 2. For example, a member at 4 is sent as
            // 2, and a vice chairman at 2 is sent as 4.
            newPosition = member.position == 2 ? 4 : 2;
            MsgMyGuild.SendOpratePosition((int)roleId, newPosition);
        }

        public void ChangeMemeberPositionOver()
        {
            // The member is found again by id. If they are gone by the time the reply comes, the
            // panel is only redrawn.
            group.FindMemberResponse.MemberInfo member = members.Find(m => m.role_id == handledRoleId);
            if (member != null)
            {
                member.position = newPosition;
            }
            RefreshMember();
        }

        public void ShowApply(group.FindApplyResponse resp)
        {
            applys = new List<group.FindApplyResponse.ApplyInfo>(resp.applys);
            RefreshApply();
        }

        private void RefreshApply()
        {
            MyGuildManage manage = MyGuildFrame.Instance == null ? null : MyGuildFrame.Instance.OpenPanel<MyGuildManage>(1);
            if (manage == null)
            {
                return;
            }
            List<MyGuildUIInfo.RowInfo> rows = new List<MyGuildUIInfo.RowInfo>();
            foreach (group.FindApplyResponse.ApplyInfo apply in applys)
            {
                MyGuildUIInfo.RowInfo row = new MyGuildUIInfo.RowInfo();
                row.icon = CommonTools.GetHeadIcon(apply.career);
                row.name = apply.role_name;
                row.level = apply.level.ToString();
                row.info = apply.combat.ToString();
                row.tag = apply.role_id.ToString();
                row.event1 = "MyGuild_Accept";
                row.button1 = App.game.multiLangMgr.GetText("league_accept");
                row.event2 = "MyGuild_Refuse";
                row.button2 = App.game.multiLangMgr.GetText("league_refuse");
                rows.Add(row);
            }
            // The header shows only the number of applicants, for example "3".
            manage.apply.SetInfo(applys.Count.ToString(), rows);
        }

        public void HandleApply(long roleId, bool accept)
        {
            // Kept for RemoveApply, which runs after both an accept and a refuse.
            handledRoleId = roleId;
            accepted = accept;
            if (accept)
            {
                MsgMyGuild.SendAcceptApply((int)roleId);
            }
            else
            {
                MsgMyGuild.SendRefuseApply((int)roleId);
            }
        }

        /// <summary>
        /// An accepted applicant joins the members as a plain member.
        /// </summary>
        public void RemoveApply()
        {
            // The applicant is looked up before removal so that its fields can build the new
            // member.
            group.FindApplyResponse.ApplyInfo apply = applys.Find(a => a.role_id == handledRoleId);
            applys.RemoveAll(a => a.role_id == handledRoleId);
            if (accepted && apply != null)
            {
                // The new member copies name, career, level and combat; contributions keep their
                // default.
                members.Add(new group.FindMemberResponse.MemberInfo { role_id = apply.role_id, role_name = apply.role_name, career = apply.career, level = apply.level, combat = apply.combat, position = 4 });
                // The count is increased rather than recounted. It matches members.Count when it
                // was in step before.
                MemberNumber++;
                RefreshMember();
            }
            // RefreshMember and RefreshApply both draw into panel 1, so after an accept both
            // sections of the manage panel are current.
            RefreshApply();
        }

        public void ShowBuild(group.FindBuildsResponse resp)
        {
            builds = new List<group.FindBuildsResponse.BuildInfo>(resp.builds);
            RefreshBuild();
        }

        private void RefreshBuild()
        {
            MyGuildList list = MyGuildFrame.Instance == null ? null : MyGuildFrame.Instance.OpenPanel<MyGuildList>(2);
            if (list == null)
            {
                return;
            }
            List<MyGuildUIInfo.RowInfo> rows = new List<MyGuildUIInfo.RowInfo>();
            foreach (group.FindBuildsResponse.BuildInfo build in builds)
            {
                MyGuildUIInfo.RowInfo row = new MyGuildUIInfo.RowInfo();
                // The name key is built from the building type; for example, type 3 gives
                // "league_build_3".
                row.name = App.game.multiLangMgr.GetText("league_build_" + build.type);
                row.level = build.level.ToString();
                row.tag = build.type.ToString();
                if (canEdit)
                {
                    row.event1 = "MyGuild_BuildUp";
                    row.button1 = App.game.multiLangMgr.GetText("league_upgrade");
                }
                rows.Add(row);
            }
            // The header of panel 2 shows the guild's money.
            list.SetInfo(GuildMoney.ToString(), rows);
        }

        /// <summary>
        /// Building 1 is the hall: its level is the guild's.
        /// </summary>
        public void BuildLevelupSuccess(int type)
        {
            // The level is raised locally by one, not fetched again. When type 1 changes,
            // MyGuildLevel changes too, and the hall shows it the next time RefreshHall runs.
            group.FindBuildsResponse.BuildInfo build = builds.Find(b => b.type == type);
            if (build != null)
            {
                build.level++;
                if (type == 1)
                {
                    MyGuildLevel = build.level;
                }
            }
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("league_upgrade_succeed"));
            RefreshBuild();
        }

        public void ShowSkill(group.FindGroupSkillResponse resp)
        {
            skills = new List<group.FindGroupSkillResponse.SkillInfo>(resp.skills);
            RefreshSkill();
        }

        private void RefreshSkill()
        {
            // Panel 3 reuses MyGuildList; its header shows the player's contribution balance.
            MyGuildList list = MyGuildFrame.Instance == null ? null : MyGuildFrame.Instance.OpenPanel<MyGuildList>(3);
            if (list == null)
            {
                return;
            }
            List<MyGuildUIInfo.RowInfo> rows = new List<MyGuildUIInfo.RowInfo>();
            foreach (group.FindGroupSkillResponse.SkillInfo skill in skills)
            {
                MyGuildUIInfo.RowInfo row = new MyGuildUIInfo.RowInfo();
                row.name = App.game.multiLangMgr.GetText("league_skill_" + skill.skill_id);
                row.level = skill.level.ToString();
                row.tag = skill.skill_id.ToString();
                // The study button is given to every position, unlike the building upgrade button.
                row.event1 = "MyGuild_SkillUp";
                row.button1 = App.game.multiLangMgr.GetText("league_study");
                rows.Add(row);
            }
            list.SetInfo(MyContribution.ToString(), rows);
        }

        public void StudySkill(int id)
        {
            // Kept for SkillStudySuccess, which raises that skill by one level.
            skillId = id;
            MsgMyGuild.SendGroupSkillUpgrade(id);
        }

        public void SkillStudySuccess()
        {
            // If the skill is no longer in the list, only the tip and the redraw happen.
            group.FindGroupSkillResponse.SkillInfo skill = skills.Find(s => s.skill_id == skillId);
            if (skill != null)
            {
                skill.level++;
            }
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("league_study_succeed"));
            RefreshSkill();
        }

        /// <summary>
        /// The goods of the guild shop, from the config: "item,price" pairs split by ';', paid in
        /// contribution.
        /// </summary>
        public void ShowShop()
        {
            MyGuildList list = MyGuildFrame.Instance == null ? null : MyGuildFrame.Instance.OpenPanel<MyGuildList>(5);
            if (list == null)
            {
                return;
            }
            List<MyGuildUIInfo.RowInfo> rows = new List<MyGuildUIInfo.RowInfo>();
            // The config text is parsed each time the shop is shown. For example, "101,50;102,80"
            // gives two rows, items 101 and 102 priced 50 and 80. Each piece must have the form
            // "item,price", because int.Parse throws on anything else, including an empty piece.
            foreach (string goods in SysDef.GetConfig("guild_shop_goods").Split(';'))
            {
                string[] parts = goods.Split(',');
                int itemId = int.Parse(parts[0]);
                MyGuildUIInfo.RowInfo row = new MyGuildUIInfo.RowInfo();
                row.icon = CommonTools.GetPackageResIconName(enum_award.enum_award_goods, itemId);
                row.name = CommonTools.GetPackageResName(enum_award.enum_award_goods, itemId);
                row.info = parts[1];
                // The tag keeps the whole "item,price" piece, which is the form BuyGoods parses.
                row.tag = goods;
                row.event1 = "MyGuild_ShopBuy";
                row.button1 = App.game.multiLangMgr.GetText("league_buy");
                rows.Add(row);
            }
            list.SetInfo(MyContribution.ToString(), rows);
        }

        /// <summary>
        /// goods is "item,price"; a player with too little contribution is told so and nothing is
        /// sent.
        /// </summary>
        public void BuyGoods(string goods)
        {
            string[] parts = goods.Split(',');
            // The check uses the cached balance. The price is kept so ShopBuySucces can deduct it
            // once the server confirms.
            int price = int.Parse(parts[1]);
            if (MyContribution < price)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("league_contribution_lack"));
                return;
            }
            goodsPrice = price;
            MsgMyGuild.SendShopBuy(int.Parse(parts[0]));
        }

        public void ShopBuySucces()
        {
            // The balance is lowered by the saved price, for example 120 - 50 = 70, and ShowShop
            // redraws the header.
            MyContribution -= goodsPrice;
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("league_buy_succeed"));
            ShowShop();
        }

        public void SetContribute(int contribute, int guildMoney)
        {
            // The values are deltas: a contribution of 10 raises both the balance and the total by
            // 10.
            MyContribution += contribute;
            MyContributions += contribute;
            GuildMoney += guildMoney;
            // The hall is redrawn only while it is the current panel. RefreshHall opens panel 0,
            // so calling it from another panel would switch the view.
            if (MyGuildFrame.Instance != null && MyGuildFrame.Instance.CurPanel == 0)
            {
                RefreshHall();
            }
        }

        public void ShowGuildRankByMoney(group.FindGroupByMoneyResponse resp)
        {
            List<MyGuildUIInfo.RowInfo> rows = new List<MyGuildUIInfo.RowInfo>();
            foreach (group.FindGroupByMoneyResponse.RankInfo rank in resp.ranks)
            {
                rows.Add(RankRow(rank.rank, rank.name, rank.level.ToString(), rank.money.ToString()));
            }
            // The header shows the player's own guild rank, formatted into the "league_rank_self"
            // text.
            ShowRank(App.game.multiLangMgr.GetText("league_rank_self", resp.self.rank), rows);
        }

        /// <summary>
        /// The guilds in the order the server lists them.
        /// </summary>
        public void ShowGuildRankBase(group.FindGroupAllResponse resp)
        {
            List<MyGuildUIInfo.RowInfo> rows = new List<MyGuildUIInfo.RowInfo>();
            for (int i = 0; i < resp.groups.Count; i++)
            {
                group.GroupInfo info = resp.groups[i];
                // Ranks are numbered from 1 by list position. The info column shows "members/max",
                // for example "20/30".
                rows.Add(RankRow(i + 1, info.name, info.level.ToString(), info.member_number + "/" + info.member_max));
            }
            ShowRank(string.Empty, rows);
        }

        public void ShowGuildRankByPunchUp(guild.BattleRankingResponse resp)
        {
            List<MyGuildUIInfo.RowInfo> rows = new List<MyGuildUIInfo.RowInfo>();
            foreach (guild.BattleRankingResponse.RankInfo rank in resp.ranks)
            {
                // This ranking has no level, so that column is left empty and the score is shown
                // instead.
                rows.Add(RankRow(rank.rank, rank.name, string.Empty, rank.score.ToString()));
            }
            ShowRank(string.Empty, rows);
        }

        private MyGuildUIInfo.RowInfo RankRow(int rank, string name, string level, string info)
        {
            MyGuildUIInfo.RowInfo row = new MyGuildUIInfo.RowInfo();
            // For example, rank 3 of a guild named Alpha shows "3. Alpha".
            row.name = rank + ". " + name;
            row.level = level;
            row.info = info;
            return row;
        }

        private void ShowRank(string info, List<MyGuildUIInfo.RowInfo> rows)
        {
            // All three rankings share panel 6; the last one drawn replaces the others.
            MyGuildList list = MyGuildFrame.Instance == null ? null : MyGuildFrame.Instance.OpenPanel<MyGuildList>(6);
            if (list != null)
            {
                list.SetInfo(info, rows);
            }
        }

        /// <summary>
        /// The guild activities: a tab each, the first one explained.
        /// </summary>
        public void SetActiveData(guild.ListResponse resp)
        {
            // The list is replaced even when no frame is open, so EnterActivity and punchUpApply
            // work on the latest data.
            activities = new List<guild.ListResponse.Activity>(resp.activities);
            MyGuildActivity view = MyGuildFrame.Instance == null ? null : MyGuildFrame.Instance.OpenPanel<MyGuildActivity>(4);
            if (view == null)
            {
                return;
            }
            // The tags are built once for each frame, as its activityTagsShown flag records. Each
            // tag's index is the position in activities that ShowActivity takes, so later calls
            // only redraw the explanation.
            if (!MyGuildFrame.Instance.activityTagsShown)
            {
                List<MyGuildUIInfo.ActivityTag> tags = new List<MyGuildUIInfo.ActivityTag>();
                for (int i = 0; i < activities.Count; i++)
                {
                    MyGuildUIInfo.ActivityTag tag = new MyGuildUIInfo.ActivityTag();
                    tag.index = i;
                    tag.name = App.game.multiLangMgr.GetText("league_activity_" + activities[i].id);
                    tags.Add(tag);
                }
                view.SetActiveTag(tags);
                MyGuildFrame.Instance.activityTagsShown = true;
            }
            // New data always selects the first activity, which resets curActivity to 0.
            if (activities.Count > 0)
            {
                ShowActivity(0);
            }
        }

        /// <summary>
        /// -1 until an activity has been shown; EnterActivity then does nothing.
        /// </summary>
        public int curActivity = -1;

        /// <summary>
        /// An activity that must be applied for shows its fee and the apply button until applied.
        /// </summary>
        public void ShowActivity(int index)
        {
            // Out-of-range indexes and a closed frame leave curActivity unchanged.
            if (index < 0 || index >= activities.Count || MyGuildFrame.Instance == null)
            {
                return;
            }
            curActivity = index;
            guild.ListResponse.Activity activity = activities[index];
            // For example, a fee of 500 not yet paid gives true, while a fee of 0 or an applied
            // activity gives false.
            bool mustApply = activity.fee > 0 && !activity.applied;
            List<MyGuildUIInfo.RewardInfo> rewards = new List<MyGuildUIInfo.RewardInfo>();
            foreach (int dropId in activity.drop_ids)
            {
                // Each drop is "type,id,count" as used here. The quality call takes id and type in
                // the reverse order of the icon call.
                string[] drop = CommonTools.GetDropPacketData(dropId).Split(',');
                MyGuildUIInfo.RewardInfo reward = new MyGuildUIInfo.RewardInfo();
                reward.icon = CommonTools.GetPackageResIconName(int.Parse(drop[0]), int.Parse(drop[1]));
                reward.quality = CommonTools.GetPackageQualityBg(int.Parse(drop[1]), int.Parse(drop[0]));
                reward.num = int.Parse(drop[2]);
                rewards.Add(reward);
            }
            MyGuildActivity.Instance.SetExplainInfo(index, App.game.multiLangMgr.GetText("league_activity_" + activity.id),
                App.game.multiLangMgr.GetText(mustApply ? "league_activity_apply" : "league_activity_enter"),
                App.game.multiLangMgr.GetText("league_activity_desc_" + activity.id), rewards);
            // A scale of zero hides the apply widget without deactivating it.
            MyGuildActivity.Instance.punchUpApplyTra.localScale = mustApply ? UnityEngine.Vector3.one : UnityEngine.Vector3.zero;
            MyGuildActivity.Instance.punchUpApplyFeeLab.text = activity.fee.ToString();
        }

        /// <summary>
        /// Activity 1 is the guild battle: applied for with its fee (by a chairman or vice
        /// chairman), then entered. Activity 2 is the guild challenge.
        /// </summary>
        public void EnterActivity()
        {
            if (curActivity < 0)
            {
                return;
            }
            guild.ListResponse.Activity activity = activities[curActivity];
            // The apply branch comes before the id checks, so an unpaid activity is never entered.
            // Only positions 1 and 2 may pay.
            if (activity.fee > 0 && !activity.applied)
            {
                if (!canEdit)
                {
                    NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("league_no_right"));
                    return;
                }
                MsgMyGuild.SendBattleApply(activity.fee);
            }
            else if (activity.id == 1)
            {
                MsgGuildBattle.SendBattleEnter();
            }
            else if (activity.id == 2)
            {
                MsgGuildBattle.SendChallengeJoin();
            }
        }

        public void punchUpApply()
        {
            // This relies on curActivity still pointing at the activity that was applied for. The
            // fee is taken from the cached guild money, and ShowActivity then redraws the button
            // as enter.
            activities[curActivity].applied = true;
            GuildMoney -= activities[curActivity].fee;
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("league_activity_applied"));
            ShowActivity(curActivity);
        }
    }
}
