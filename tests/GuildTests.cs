/*
 * Drives the game client end to end through its guild and homeland screens, each test against a
 * scripted server whose canned replies supply every name, id and number checked. A test starts a
 * GameRun, optionally rewriting replies in the constructor lambda, clicks UI paths through Host,
 * and waits with Answered or RunUntil before reading labels and the requests the client sent.
 * OpenGuildList, FoundGuild, OpenHome and VisitBo bring a run to a known screen, and later helpers
 * assume the earlier ones have run. The using static import lets the GameRun helpers such as
 * Answered, Sent, Tip, Refused and Text be called unqualified.
 */
using System.Collections.Generic;
using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// Each Fact builds and disposes its own GameRun inside using, so no client or server state
    /// crosses tests; expected texts such as Dawn as guild 501 or the 52000 funds are the scripted
    /// server's data.
    /// </summary>
    public class GuildTests
    {
        /// <summary>
        /// Only fits runs where the player has no guild: once the player belongs to one, the same
        /// city button leads to the MyGuild hall, as the joined-member test shows, and
        /// Guild.Instance would never appear.
        /// </summary>
        static void OpenGuildList(GameRun run)
        {
            run.EnterMainCity();
            // Every click is asserted true, so a click Host reports as not done fails right here
            // rather than as a timeout at the next wait.
            Assert.True(Host.Click("UI Root/MainCityFunc/Area3/guild"));
            Assert.True(Answered(run, () => Guild.Instance != null));
        }

        /// <summary>Founds the guild the server then describes (Dawn, with Aki its chairman).</summary>
        static void FoundGuild(GameRun run)
        {
            // The create flow is the same one checked step by step in the first test; later tests
            // rely on it leaving the player as chairman of guild 501.
            OpenGuildList(run);
            Host.Type("UI Root/Guild/createInput", "Dawn");
            Assert.True(Host.Click("UI Root/Guild/Guild_Create"));
            // Waiting for the Hall panel as well as the frame matters because Tag and the Hall
            // label reads look up paths beneath it.
            Assert.True(Answered(run, () => MyGuildFrame.Instance != null && Host.Find("UI Root/MyGuild/Hall") != null));
        }

        /// <summary>
        /// Callers pass a row path, such as Manage/member/row2, instead of the bare panel, so the
        /// wait also covers rows filled in from the reply and not just the panel's creation.
        /// </summary>
        static void Tag(GameRun run, int tag, string panel)
        {
            Assert.True(Host.Click("UI Root/MyGuild/tag" + tag + "/tag"));
            Assert.True(Answered(run, () => Host.Find("UI Root/MyGuild/" + panel) != null));
        }

        /// <summary>The rows of a guild list panel: name, level and text.</summary>
        static string[] Rows(string panel)
        {
            // Inactive children and items not named row are skipped, so pooled or template items
            // never count. Fields are joined with single spaces, so an empty field shows as a
            // doubled or trailing space, as in "Hall 4 " or "1. Tide  36".
            return Host.Find("UI Root/MyGuild/" + panel).GetComponentsInChildren<MyGuildListItem>().Where(r => r.gameObject.activeSelf && r.name.StartsWith("row"))
                .Select(r => r.nameLab.text + " " + r.levelLab.text + " " + r.infoLab.text).ToArray();
        }

        [Fact]
        public void Lists_guilds_applies_to_one_finds_one_by_name_and_founds_a_guild()
        {
            using (GameRun run = new GameRun())
            {
                OpenGuildList(run);
                // The list's first row is Dawn with 12 of 30 members; the hall later shows 3/30
                // for the same guild because that count comes from a different reply.
                Assert.Equal("Dawn", Guild.Instance.GetGuildItemByIndex(0).guildname.text);
                Assert.Equal("12/30", Guild.Instance.GetGuildItemByIndex(0).people.text);
                Assert.Equal("100000", Guild.Instance.costLabel1.text);
                // Tide was asked already: no join button.
                Assert.False(Guild.Instance.GetGuildItemByIndex(1).evt.gameObject.activeSelf);

                // The path names a clone, and the checks that follow show it is the row at index
                // 0, Dawn, whose join button hides once the application is answered.
                Assert.True(Host.Click("UI Root/Guild/Trans/CopyItem(Clone)/evt"));
                Assert.True(Answered(run, () => !Guild.Instance.GetGuildItemByIndex(0).evt.gameObject.activeSelf));
                // The applied id 501 is Dawn's, and is the same id that becomes MyGuildId after
                // founding.
                Assert.Equal(501, Sent<group.ApplyGroup>(run, 34, 4).group_id);
                Assert.True(Tip("Application sent."));

                Host.Type("UI Root/Guild/findInput", "Ember");
                Assert.True(Host.Click("UI Root/Guild/Guild_Find"));
                Assert.True(Answered(run, () => Guild.Instance.CurItem.guildname.text == "Ember"));
                Assert.Equal("Ember", Sent<group.FindGroupByName>(run, 34, 17).name);
                // The found row's button carries the group id as a string Tag, the id a join from
                // this row would use.
                Assert.Equal("503", Guild.Instance.CurItem.evt.Tag);

                Host.Type("UI Root/Guild/createInput", "Dawn");
                Assert.True(Host.Click("UI Root/Guild/Guild_Create"));
                Assert.True(Answered(run, () => Host.Find("UI Root/MyGuild/Hall") != null));
                Assert.Equal("Dawn", Sent<group.CreateGroup>(run, 34, 0).name);
                // Founding closes the guild list frame and records 501 as the player's guild.
                Assert.Null(GuildFrame.Instance);
                Assert.Equal(501, App.game.localUserData.MyGuildId);
                Assert.Equal("Chairman", Text("UI Root/MyGuild/Hall/positionLab"));
                Assert.Equal("3/30", Text("UI Root/MyGuild/Hall/memberLab"));
                Assert.True(Tip("Guild founded."));
            }
        }

        [Fact]
        public void The_guild_list_refuses_empty_names_and_asks_for_more_only_after_a_full_page()
        {
            // A reply exactly PageSize rows long is what makes the list treat the page as full and
            // allow asking for more.
            group.FindGroupAllResponse full = new group.FindGroupAllResponse();
            for (int i = 0; i < GuildFrame.PageSize; i++)
                full.groups.Add(new group.GroupInfo { group_id = 600 + i, name = "G" + i, level = 1, member_max = 20 });
            // The lambda runs on the server before the client starts, so the very first list
            // request already gets the full page.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 34, 15, full)))
            {
                OpenGuildList(run);
                // Nothing has been typed, so create is refused locally with the message Refused
                // returns.
                Assert.True(Host.Click("UI Root/Guild/Guild_Create"));
                Assert.Equal("Enter a guild name.", Refused());
                // A name made only of spaces counts as empty too.
                Host.Type("UI Root/Guild/findInput", "  ");
                Assert.True(Host.Click("UI Root/Guild/Guild_Find"));
                Assert.Equal("Enter a guild name.", Refused());
                // Both refusals happen before any create or find request is sent.
                Assert.False(WasSent(run, 34, 0) || WasSent(run, 34, 17));

                // The reply is replaced before More is clicked, so only the next page request gets
                // this single row.
                GameRun.Reply(run.Server, 34, 15, new group.FindGroupAllResponse { groups = { new group.GroupInfo { group_id = 700, name = "Last", level = 2, member_max = 20 } } });
                Assert.True(Host.Click("UI Root/Guild/Guild_More"));
                // Eleven rows means the ten rows of the first page plus the one new row, which
                // ties PageSize to ten here.
                Assert.True(Answered(run, () => GuildMgr.Instance.guilds.Count == 11));
                // The next page is asked for at offset 10, the number of rows already held.
                Assert.Equal(10, Sent<group.FindGroupAll>(run, 34, 15).opera_start);
                Assert.Equal("Last", Guild.Instance.GetGuildItemByIndex(10).guildname.text);

                // After a page shorter than PageSize the list asks for nothing more: More only
                // tips, and twenty idle frames leave time for any late request to show up in the
                // count.
                int asked = SentCount(run, 34, 15);
                Assert.True(Host.Click("UI Root/Guild/Guild_More"));
                Assert.True(Tip("No more guilds."));
                Host.Frames(20);
                Assert.Equal(asked, SentCount(run, 34, 15));
            }
        }

        [Fact]
        public void The_chairman_accepts_an_applicant_promotes_and_kicks_members()
        {
            using (GameRun run = new GameRun())
            {
                FoundGuild(run);
                // One applicant waits: the management tab shows the hint.
                Assert.True(run.RunUntil(() => MyGuild.Instance.tag[1].hint.activeSelf));
                // Tab 1 is the management panel; waiting for row2 ensures all three members are
                // listed.
                Tag(run, 1, "Manage/member/row2");
                // Rows read name, level, position and contribution, ordered chairman first.
                Assert.Equal(new[] { "Aki 30 Chairman 1200", "Bo 25 Vice chairman 800", "Cy 22 Member 300" }, Rows("Manage/member"));

                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Apply"));
                // The apply list opens on its own button and shows the single waiting applicant as
                // row0.
                Assert.True(Answered(run, () => Host.Find("UI Root/MyGuild/Manage/apply/row0") != null));
                Assert.True(Host.Click("UI Root/MyGuild/Manage/apply/row0/button1"));
                // Accepting with button1 removes the applicant row and sends Dee's role id 10004.
                Assert.True(Answered(run, () => Host.Find("UI Root/MyGuild/Manage/apply/row0") == null));
                Assert.Equal(10004, Sent<group.AcceptApply>(run, 34, 6).role_id);
                // The member count goes from 3/30 to 4/30, and Dee is appended as the fourth row
                // with no contribution yet.
                Assert.Equal("4/30", Text("UI Root/MyGuild/Manage/member/infoLab"));
                Assert.Equal("Dee 18 Member 0", Rows("Manage/member")[3]);
                // With no applicant left the management tab's hint switches off.
                Assert.False(MyGuild.Instance.tag[1].hint.activeSelf);

                // On Cy's row button2 promotes a member: the position sent is 2 and Cy's row then
                // reads vice chairman.
                Assert.True(Host.Click("UI Root/MyGuild/Manage/member/row2/button2"));
                Assert.True(Answered(run, () => Rows("Manage/member")[2] == "Cy 22 Vice chairman 300"));
                Assert.Equal(2, (int)Sent<group.OpratePosition>(run, 34, 10).position);
                // The same button now reads Demote, so its action depends on the row's current
                // position.
                Assert.Equal("Demote", Text("UI Root/MyGuild/Manage/member/row2/button2Lab"));

                // Button1 kicks: row1 is Bo, role 10002, and the list shrinks back to three rows
                // and 3/30.
                Assert.True(Host.Click("UI Root/MyGuild/Manage/member/row1/button1"));
                Assert.True(Answered(run, () => Rows("Manage/member").Length == 3));
                Assert.Equal(10002, Sent<group.KickMember>(run, 34, 12).role_id);
                Assert.Equal("3/30", Text("UI Root/MyGuild/Manage/member/infoLab"));
                Assert.DoesNotContain(Rows("Manage/member"), r => r.StartsWith("Bo"));
            }
        }

        [Fact]
        public void The_chairman_edits_the_notice_upgrades_the_hall_studies_a_skill_and_sees_the_rankings()
        {
            using (GameRun run = new GameRun())
            {
                FoundGuild(run);
                // An empty notice input is refused before any request goes out.
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_EditNotice"));
                Assert.Equal("Enter a text.", Refused());
                Host.Type("UI Root/MyGuild/Hall/noticeInput", "Welcome!");
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_EditNotice"));
                // The hall label shows the new notice once the reply arrives, and the request
                // carries the typed text.
                Assert.True(Answered(run, () => Text("UI Root/MyGuild/Hall/noticeLab") == "Welcome!"));
                Assert.Equal("Welcome!", Sent<group.EditGroup>(run, 34, 2).notice);

                // Tab 2 lists buildings; button1 on row0 upgrades the hall from level 3 to 4, and
                // the guild level follows.
                Tag(run, 2, "Build/row0");
                Assert.True(Host.Click("UI Root/MyGuild/Build/row0/button1"));
                // The trailing space in "Hall 4 " is the empty info field of the row.
                Assert.True(Answered(run, () => Rows("Build")[0] == "Hall 4 "));
                Assert.Equal(4, MyGuildMgr.Instance.MyGuildLevel);

                // Tab 3 lists skills; studying row1 sends skill id 2 and raises Defense to level
                // 1.
                Tag(run, 3, "Skill/row1");
                Assert.True(Host.Click("UI Root/MyGuild/Skill/row1/button1"));
                Assert.True(Answered(run, () => Rows("Skill")[1] == "Defense 1 "));
                Assert.Equal(2, Sent<group.GroupSkillUpgrade>(run, 34, 42).skill_id);

                // The second argument chooses the ranking kind. Kind 1 lists Tide first and Dawn
                // second, matching "Our rank: 2".
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Rank", "1"));
                Assert.True(Answered(run, () => Host.Find("UI Root/MyGuild/Rank/row1") != null));
                Assert.Equal("Our rank: 2", Text("UI Root/MyGuild/Rank/infoLab"));
                Assert.Equal(new[] { "1. Tide 2 61000", "2. Dawn 3 52000" }, Rows("Rank"));
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Rank", "3"));
                // Kind 3 leaves the level field empty, hence the two spaces in the row.
                Assert.True(Answered(run, () => Rows("Rank")[0] == "1. Tide  36"));
            }
        }

        [Fact]
        public void Donates_gold_for_contribution_and_spends_it_in_the_guild_shop()
        {
            using (GameRun run = new GameRun())
            {
                FoundGuild(run);
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Contribute"));
                MyGuildContribute view = MyGuildContribute.Instance;
                // The dialog opens at 10000 gold for 1 contribution.
                Assert.Equal("10000", view.goldNumbLab.text);
                Assert.Equal("1", view.getContByGoldLab.text);
                // 100000 gold is ten steps of 10000 at the fifth row's rate 1.5.
                Assert.True(Host.Click("UI Root/MyGuildContribute/MyGUIldContribute_Add", "1"));
                Assert.True(Host.Click("UI Root/MyGuildContribute/MyGUIldContribute_Add", "1"));
                Assert.True(Host.Click("UI Root/MyGuildContribute/MyGUIldContribute_Add", "1"));
                Assert.Equal("100000", view.goldNumbLab.text);
                // At 100000 gold the same donation yields 15 contribution.
                Assert.Equal("15", view.getContByGoldLab.text);
                Assert.True(Host.Click("UI Root/MyGuildContribute/MyGUIldContribute_Contribute", "1"));
                // Each donation uses one of the day's tries, so the counter shows 2/3 after the
                // first.
                Assert.True(Answered(run, () => view.timeLab.text == "2/3"));
                group.Contribute sent = Sent<group.Contribute>(run, 34, 34);
                Assert.Equal(lib.ItemType.coin, sent.type);
                Assert.Equal(100000, sent.number);
                // Guild funds rise by 150 from 52000 to 52150, the figure the tip repeats.
                Assert.Equal("52150", view.guildMoney.text);
                Assert.True(Tip("Donated: guild funds +150, contribution +15"));
                Assert.True(Host.Click("UI Root/MyGuildContribute/MyGUIldContribute_Close"));
                // Aki's 1200 total contribution from the member list becomes 1215, and the
                // spendable 400 becomes 415, both up by the 15 just earned.
                Assert.Equal("415/1215", Text("UI Root/MyGuild/Hall/contributeLab"));

                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Shop"));
                Assert.True(Answered(run, () => Host.Find("UI Root/MyGuild/Shop/row1") != null));
                // The level field of shop rows is empty, hence the doubled space before each
                // price.
                Assert.Equal(new[] { "Guild token  100", "Guild chest  300" }, Rows("Shop"));
                Assert.True(Host.Click("UI Root/MyGuild/Shop/row1/button1"));
                // Buying the chest spends its 300, leaving 415 - 300 = 115, and sends item 913002.
                Assert.True(Answered(run, () => Text("UI Root/MyGuild/Shop/infoLab") == "115"));
                Assert.Equal(913002, Sent<group.ShopBuy>(run, 34, 38).item_id);
                Assert.True(Host.Click("UI Root/MyGuild/Shop/row1/button1"));
                // 115 is below the 300 price, so the second buy is refused locally and the ShopBuy
                // count stays at one.
                Assert.Equal("Not enough contribution.", Refused());
                Assert.Equal(1, SentCount(run, 34, 38));
            }
        }

        [Fact]
        public void The_chairman_orders_the_dissolve_and_calls_it_off()
        {
            using (GameRun run = new GameRun())
            {
                FoundGuild(run);
                Tag(run, 1, "Manage/member/row0");
                // For the chairman the exit button asks to dissolve; for a member it asks to
                // leave, as a later test shows.
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Exit"));
                Assert.Equal("Dissolve the guild?", SelectDialog.Instance.lblText.text);
                Assert.True(Host.Click("UI Root/SelectDialog/SelectDialog_Button2"));
                // Confirming starts a dissolve countdown of 86400, and the buttons swap to offer
                // cancelling.
                Assert.True(Answered(run, () => MyGuildMgr.Instance.dissoluteTime == 86400));
                MyGuildMember member = MyGuildManage.Instance.member;
                Assert.False(member.dissolveButton.activeSelf);
                Assert.True(member.cancelDissolveButton.activeSelf);
                // The chairman stays in the guild until the time runs out.
                Assert.Equal(501, App.game.localUserData.MyGuildId);

                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_CancelDissolve"));
                // Cancelling sets the countdown to -1, the value the manager uses for no pending
                // dissolve, and brings the dissolve button back.
                Assert.True(Answered(run, () => MyGuildMgr.Instance.dissoluteTime == -1));
                Assert.True(member.dissolveButton.activeSelf);
                Assert.True(WasSent(run, 34, 44));
            }
        }

        [Fact]
        public void An_accepted_applicant_joins_as_a_member_who_may_not_manage_and_then_leaves()
        {
            using (GameRun run = new GameRun(server =>
            {
                // One apply request gets two replies in order: the plain apply response and then
                // an acceptance naming group 501, Dawn.
                server.Replies[(34, 4)] = new List<(int, object)> { (GameServer.Server.Id(34, 4), new group.ApplyGroupResponse()),
                    (GameServer.Server.Id(34, 45), new group.GroupApplyResponse { group_id = 501, group_name = "Dawn" }) };
                // The enter reply gives position 4, which becomes the player's status and makes
                // them a plain member.
                GameRun.Reply(server, 34, 19, new group.EnterGroupResponse { group_id = 501, name = "Dawn", level = 3, member_number = 4, member_max = 30, position = 4 });
            }))
            {
                OpenGuildList(run);
                Assert.True(Host.Click("UI Root/Guild/Trans/CopyItem(Clone)/evt"));
                // Joining completes from the acceptance alone, without opening MyGuild.
                Assert.True(Answered(run, () => App.game.localUserData.MyGuildId == 501));
                Assert.Equal(4, App.game.localUserData.myGuildStatusId);
                // The actor's title joins the guild name and the position text.
                Assert.Equal("Dawn Member", Me.actorData.guildTitle);

                // Once the player has a guild, the city button opens the hall instead of the list.
                Assert.True(Host.Click("UI Root/Guild/Guild"));
                Assert.True(Host.Click("UI Root/MainCityFunc/Area3/guild"));
                Assert.True(Answered(run, () => Host.Find("UI Root/MyGuild/Hall") != null));
                Assert.Equal("Member", Text("UI Root/MyGuild/Hall/positionLab"));
                Host.Type("UI Root/MyGuild/Hall/noticeInput", "Hi");
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_EditNotice"));
                // A member is refused by position even with text typed, so this check differs from
                // the empty-text one the chairman met.
                Assert.Equal("Only the chairman or a vice chairman may do this.", Refused());

                Tag(run, 1, "Manage/member/row2");
                // No member row offers button1, the kick action, to a plain member.
                Assert.DoesNotContain(MyGuildManage.Instance.member.GetComponentsInChildren<MyGuildListItem>(), r => r.button1.gameObject.activeSelf);
                // Only the chairman or vice chairman applies for the guild battle.
                Tag(run, 4, "Activity");
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_ActivityEnter"));
                Assert.Equal("Only the chairman or a vice chairman may do this.", Refused());
                // The refusal comes before any battle apply request is sent.
                Assert.False(WasSent(run, 35, 14));

                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Exit"));
                // A member's exit asks to leave, unlike the chairman's dissolve question.
                Assert.Equal("Leave the guild?", SelectDialog.Instance.lblText.text);
                Assert.True(Host.Click("UI Root/SelectDialog/SelectDialog_Button2"));
                // Leaving closes MyGuild, clears the guild id to 0 and tips.
                Assert.True(Answered(run, () => MyGuildFrame.Instance == null));
                Assert.Equal(0, App.game.localUserData.MyGuildId);
                Assert.True(Tip("You left the guild."));
            }
        }

        [Fact]
        public void A_refused_application_leaves_the_player_in_no_guild()
        {
            // The second reply carries no group, so the application counts as refused.
            using (GameRun run = new GameRun(server => server.Replies[(34, 4)] = new List<(int, object)> { (GameServer.Server.Id(34, 4), new group.ApplyGroupResponse()),
                (GameServer.Server.Id(34, 45), new group.GroupApplyResponse()) }))
            {
                OpenGuildList(run);
                Assert.True(Host.Click("UI Root/Guild/Trans/CopyItem(Clone)/evt"));
                Assert.True(Answered(run, () => WasSent(run, 34, 4)));
                // Ten frames give the second reply time to arrive before checking that nothing
                // changed.
                Host.Frames(10);
                Assert.Equal(0, App.game.localUserData.MyGuildId);
                Assert.Equal(string.Empty, Me.actorData.guildTitle);
            }
        }

        [Fact]
        public void The_chairman_applies_for_the_guild_battle_with_its_fee_enters_it_and_leaves_to_town()
        {
            using (GameRun run = new GameRun())
            {
                FoundGuild(run);
                Tag(run, 4, "Activity");
                MyGuildActivity view = MyGuildActivity.Instance;
                // Tab 4 opens on the battle, not yet applied for, so the button reads Apply and
                // the fee group shows at full scale.
                Assert.Equal("Guild battle", view.titleLab.text);
                Assert.Equal("Apply", view.enterButtonLab.text);
                Assert.Equal("5000", view.punchUpApplyFeeLab.text);
                Assert.Equal(Vector3.one, view.punchUpApplyTra.localScale);

                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_ActivityEnter"));
                // Applying pays the 5000 fee out of guild funds, 52000 - 5000 = 47000, hides the
                // fee group by scaling it to zero and relabels the button Enter.
                Assert.True(Answered(run, () => view.enterButtonLab.text == "Enter"));
                Assert.Equal(5000, Sent<guild.BattleApply>(run, 35, 14).fee);
                Assert.Equal(47000, MyGuildMgr.Instance.GuildMoney);
                Assert.Equal(Vector3.zero, view.punchUpApplyTra.localScale);

                // The challenge needs no application.
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Activity", "1"));
                Assert.Equal("Enter", view.enterButtonLab.text);
                // Back on the battle entry, Enter now enters instead of applying.
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_Activity", "0"));
                Assert.True(Host.Click("UI Root/MyGuild/MyGuild_ActivityEnter"));
                // Entering sends target 0, switches the scene state to the guild battle and closes
                // MyGuild.
                Assert.True(Answered(run, () => App.game.sceneMgr.State is GuildBattleSceneState && ActivityMainUIFrame.Instance != null && GameRun.Loaded()));
                Assert.Equal(0, Sent<guild.BattleEnter>(run, 35, 20).target_id);
                Assert.Null(Host.Find("UI Root/MyGuild"));

                // Leaving asks for confirmation, and confirming returns the player to town and
                // closes all three panels.
                Assert.True(Host.Click("UI Root/ActivityMainUI/ActivityMainUI_Leave"));
                Assert.Equal("Leave the guild battle?", SelectDialog.Instance.lblText.text);
                Assert.True(Host.Click("UI Root/SelectDialog/SelectDialog_Button2"));
                Assert.True(run.RunUntil(InTown));
                Assert.True(WasSent(run, 35, 22));
                Assert.Null(Host.Find("UI Root/ActivityMainUI"));
                Assert.Null(Host.Find("UI Root/SelectDialog"));
                Assert.Null(Host.Find("UI Root/MyGuild"));
            }
        }

        [Fact]
        public void The_guild_battle_map_from_the_activity_list_shows_both_sides_and_offers_only_a_rival_with_flags_left()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // The activity list entry's string opens the battle map directly, without the
                // guild screens.
                Attend(run, "guild_challenge,0");
                Assert.True(Answered(run, () => GuildBattleFrame.Instance != null));
                GuildBattle map = GuildBattle.Instance;
                Assert.Equal("Dawn", map.Label_TeamTitle.text);
                Assert.Equal("Tide", map.Label_RivalTitle.text);
                // The rival side shows 2/3 for the rival entry.
                Assert.Equal("2/3", map.Label_RivalNum.text);

                Assert.True(Host.Click("UI Root/GuildBattle/GuildBattle_Team"));
                // On the team side, member 10002's status shows score 3 and 30% progress.
                Assert.True(Host.Click("UI Root/GuildBattle/GuildBattle_Item", "10002"));
                Assert.Equal("3", GuildBattleStatus.Instance.Label_Score.text);
                Assert.Equal("30%", GuildBattleStatus.Instance.Label_Progress.text);

                // Gus has lost all three flags: he may not be challenged.
                Assert.True(Host.Click("UI Root/GuildBattle/GuildBattle_Rival"));
                Assert.True(Host.Click("UI Root/GuildBattle/GuildBattle_Item", "20002"));
                // The challenge panel stays hidden for Gus, id 20002.
                Assert.False(GuildBattleChallenge.Instance.gameObject.activeSelf);
                Assert.True(Host.Click("UI Root/GuildBattle/GuildBattle_Item", "20001"));
                // Rival 20001 still has flags, so the challenge opens at Normal difficulty.
                Assert.Equal("Normal", GuildBattleChallenge.Instance.Label_Difficult.text);
            }
        }

        // ----- homeland -----

        static void OpenHome(GameRun run)
        {
            // The wait includes a friend item because VisitBo clicks the first one.
            run.EnterMainCity();
            Assert.True(Host.Click("UI Root/MainCityFunc/Area3/homeland"));
            Assert.True(Answered(run, () => HomelandFrame.Instance != null && Host.Find("UI Root/Homeland/friendScroll/friendItem(Clone)") != null));
        }

        /// <summary>Visits Bo's home (his field 1 is ripe, field 2 empty).</summary>
        static void VisitBo(GameRun run)
        {
            // The first friend item is Bo, so the click loads role 10002's home.
            Assert.True(Host.Click("UI Root/Homeland/friendScroll/friendItem(Clone)"));
            Assert.True(Answered(run, () => HomelandFrame.Instance.homeroleid == 10002));
        }

        /// <summary>
        /// Each pet is clicked once in the given order; order matters because the attack request
        /// lists pets in the order chosen.
        /// </summary>
        static void Pick(string screen, params int[] pets)
        {
            foreach (int pet in pets) Assert.True(Host.Click("UI Root/" + screen + "/" + screen + "_selectpet", pet.ToString()));
        }

        [Fact]
        public void Opens_the_home_sows_a_field_and_opens_the_full_chest()
        {
            using (GameRun run = new GameRun())
            {
                OpenHome(run);
                Homeland view = Homeland.Instance;
                Assert.Equal("Aki", view.nameLab.text);
                // Only the first four fields are checked; their texts come from the own home's
                // reply.
                Assert.Equal(new[] { "Ripe Moon seed", "Empty", "Growing Moon seed", "Locked" }, view.landLabs.Take(4).Select(l => l.text));
                Assert.Equal("Held by Fay (level 28) for 30:00", view.ownerLab.text);
                Assert.Equal("Bo", Host.Find("UI Root/Homeland/friendScroll/friendItem(Clone)").GetComponent<HomelandItem>().rolename.text);

                // Clicking the empty field sows: operation 2 with seed item 913003, and the field
                // turns Growing.
                Assert.True(Host.Click("UI Root/Homeland/landLabs1/landLabs"));
                Assert.True(Answered(run, () => view.landLabs[1].text == "Growing Moon seed"));
                homeland.FieldOperate sow = Sent<homeland.FieldOperate>(run, 38, 2);
                Assert.Equal(2, sow.operate_id);
                Assert.Equal(913003, sow.operate_var);
                // The server's push of the home's new level came with it.
                Assert.True(run.RunUntil(() => view.levelLab.text == "5"));
                Assert.True(Tip("Seed sown."));

                // A growing field only tips, while the chest on the own home opens and pays out.
                Assert.True(Host.Click("UI Root/Homeland/landLabs2/landLabs"));
                Assert.True(Tip("Still growing."));
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Chest"));
                Assert.True(Answered(run, () => Tip("The chest gave 500 coins.")));

                // A name search sends a friend list request of type 3 with the typed name.
                Host.Type("UI Root/Homeland/searchInput", "Cy");
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Search"));
                Assert.True(Answered(run, () => Sent<homeland.FriendList>(run, 38, 1).var == "Cy"));
                Assert.Equal(3, Sent<homeland.FriendList>(run, 38, 1).type);
            }
        }

        [Fact]
        public void A_visitor_only_picks_ripe_fields_and_neither_opens_the_chest_nor_searches_for_nobody()
        {
            using (GameRun run = new GameRun())
            {
                OpenHome(run);
                // An empty search is refused before any visit.
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Search"));
                Assert.Equal("Enter a name.", Refused());
                VisitBo(run);
                Assert.Equal("Bo", Homeland.Instance.nameLab.text);
                // Bo's field 1 is empty, and a visitor clicking it sends no field request at all.
                Assert.True(Host.Click("UI Root/Homeland/landLabs1/landLabs"));
                Host.Frames(10);
                Assert.False(WasSent(run, 38, 2));
                // A visitor is told the chest is not full, and no chest request is sent.
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Chest"));
                Assert.True(Tip("The chest is not full yet."));
                Assert.False(WasSent(run, 38, 14));

                // Bo's ripe field 0 is picked with operation 4 and Bo's role id.
                Assert.True(Host.Click("UI Root/Homeland/landLabs0/landLabs"));
                Assert.True(Answered(run, () => Tip("Picked.")));
                homeland.FieldOperate pick = Sent<homeland.FieldOperate>(run, 38, 2);
                Assert.Equal(10002, pick.role_id);
                Assert.Equal(4, pick.operate_id);
            }
        }

        [Fact]
        public void Writes_and_deletes_messages_and_reads_the_records_that_lead_to_a_home()
        {
            using (GameRun run = new GameRun())
            {
                OpenHome(run);
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Message"));
                // The board opens once both messages from the reply are shown.
                Assert.True(Answered(run, () => HomelandMessageBoard.Instance != null && HomelandMessageBoard.Instance.messages.Count == 2));
                HomelandMessageBoard board = HomelandMessageBoard.Instance;
                Assert.Equal("15", board.popularityLabel.text);
                Assert.Equal("See you in the guild", board.messages[1].messageContext.text);

                // Sending empty is refused, and so is a 101-character message; neither sends a
                // write.
                Assert.True(Host.Click("UI Root/HomelandMessageBoard/HomelandMessageBoard_Send"));
                Assert.Equal("Write a message.", Refused());
                Host.Type("UI Root/HomelandMessageBoard/messageInput", new string('a', 101));
                Assert.True(Host.Click("UI Root/HomelandMessageBoard/HomelandMessageBoard_Send"));
                Assert.Equal("The message is too long.", Refused());
                Assert.False(WasSent(run, 38, 5));

                // Counting board requests first lets the wait below prove the board was fetched
                // again after writing.
                int asked = SentCount(run, 38, 4);
                Host.Type("UI Root/HomelandMessageBoard/messageInput", "Hello!");
                Assert.True(Host.Click("UI Root/HomelandMessageBoard/HomelandMessageBoard_Send"));
                // Once written, the board is fetched again.
                Assert.True(Answered(run, () => SentCount(run, 38, 4) > asked && board.messages.Count == 2));
                // The write goes to role 10001, the own board, with the typed text.
                homeland.HomeMessageWrite write = Sent<homeland.HomeMessageWrite>(run, 38, 5);
                Assert.Equal(10001, write.role_id);
                Assert.Equal("Hello!", write.message);

                // Deleting the first item sends id 1 and leaves only Cy's message.
                Assert.True(Host.Click("UI Root/HomelandMessageBoard/messageScrollView/messageItem(Clone)/messageDelete"));
                Assert.True(run.RunUntil(() => WasSent(run, 38, 6)));
                Assert.Equal(1, Sent<homeland.HomeMessageDelete>(run, 38, 6).id);
                Assert.Equal(new[] { "Cy" }, board.messages.Select(m => m.playerName.text));

                // Tag2 shows the records; the visit back button keeps Bo's role id as its Tag.
                Assert.True(Host.Click("UI Root/HomelandMessageBoard/HomelandMessageBoard_Tag2"));
                Assert.True(Answered(run, () => board.newses.Count == 1));
                Assert.Equal("Bo picked 3 from your fields", board.newses[0].newsContext.text);
                Assert.Equal("10002", board.newses[0].visitBack.Tag);
                Assert.True(Host.Click("UI Root/HomelandMessageBoard/newsScrollView/newsItem(Clone)/visitBack"));
                // Visiting back loads Bo's home and closes the board.
                Assert.True(Answered(run, () => Homeland.Instance.nameLab.text == "Bo"));
                Assert.Null(HomelandMessageBoardFrame.Instance);
            }
        }

        [Fact]
        public void Occupies_a_home_with_three_pets_and_watches_the_fight()
        {
            using (GameRun run = new GameRun())
            {
                OpenHome(run);
                // The own home is not occupied.
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Occupy"));
                Assert.True(Tip("This home cannot be occupied."));
                VisitBo(run);
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Occupy"));
                // Occupying Bo's home opens the pet choice with three own pets, against Bo's 850
                // combat.
                Assert.True(Answered(run, () => HomelandOccupation.Instance != null && HomelandOccupation.Instance.allPets.Count == 3));
                HomelandOccupation view = HomelandOccupation.Instance;
                Assert.Equal("Occupy", view.buttonName.text);
                Assert.Equal("Rival: Bo", view.enemyName.text);
                Assert.Equal("850", view.enemyPetCombat.text);

                // With two pets chosen, the occupy button only tips and sends no attack.
                Pick("HomelandOccupation", 913001, 913002);
                Assert.True(Host.Click("UI Root/HomelandOccupation/occupationEvent"));
                Assert.True(Tip("Choose three pets."));
                Assert.False(WasSent(run, 38, 12));
                // A second touch lets a pet go again, while fewer than three are chosen.
                Pick("HomelandOccupation", 913002);
                // Touching 913002 again releases it, leaving 913001 alone at 900 combat.
                Assert.Equal("900", view.myPetCombat.text);
                // 913003 and 913002 make three; a further touch of 913002 is then refused with a
                // tip rather than releasing it, and combat stays 2400.
                Pick("HomelandOccupation", 913003, 913002, 913002);
                Assert.True(Tip("Three pets at most."));
                Assert.Equal("2400", view.myPetCombat.text);

                Assert.True(Host.Click("UI Root/HomelandOccupation/occupationEvent"));
                Assert.True(Answered(run, () => HomelandFight.Instance != null && HomelandFightFrame.Instance != null));
                // The attack lists 913001, 913003 and 913002, the order of the last choice, with
                // occupy true.
                homeland.HomeOccupyAttack attack = Sent<homeland.HomeOccupyAttack>(run, 38, 12);
                Assert.True(attack.occupy);
                Assert.Equal(new[] { 913001, 913003, 913002 }, attack.pets);
                Assert.Null(HomelandOccupationFrame.Instance);
                HomelandFight fight = HomelandFight.Instance;
                Assert.Equal("Fox", fight.myPets[0].petName.text);
                Assert.Equal("Wolf", fight.enemyPets[0].petName.text);

                // The three rounds play out; Aki won.
                Assert.True(run.RunUntil(() => fight.winObj.activeSelf));
                // The round label is two digits, and the win shows only after the enemy's first
                // pet reaches zero blood.
                Assert.Equal("02", fight.roundLabel.text);
                Assert.Equal(0f, fight.enemyPets[0].bloodSlider.value);
                Assert.False(fight.failObj.activeSelf);
                // Back to the home fought for.
                int pages = SentCount(run, 38, 0);
                Assert.True(Host.Click("UI Root/HomelandFight/HomelandFight_continue"));
                // Continue closes the fight and asks again for the page of Bo's home, role 10002.
                Assert.True(Answered(run, () => SentCount(run, 38, 0) > pages));
                Assert.Null(HomelandFightFrame.Instance);
                Assert.Equal(10002, Sent<homeland.HomePage>(run, 38, 0).role_id);
            }
        }

        [Fact]
        public void A_fight_nobody_answers_and_a_visit_with_nobody_to_visit_only_tell_so()
        {
            using (GameRun run = new GameRun(server =>
            {
                // Empty replies to the attack and the visit entry model nobody being there.
                GameRun.Reply(server, 38, 12, new homeland.HomeOccupyAttackResponse());
                GameRun.Reply(server, 38, 15, new homeland.HomeInteractionEnterResponse());
            }))
            {
                OpenHome(run);
                // Fay holds the own home: the rescue fights her.
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Rescue"));
                Assert.True(Answered(run, () => HomelandOccupation.Instance != null && HomelandOccupation.Instance.allPets.Count == 3));
                // The rescue path opens the same pet choice, labelled Defend instead of Occupy.
                Assert.Equal("Defend", HomelandOccupation.Instance.buttonName.text);
                Pick("HomelandOccupation", 913001, 913002, 913003);
                int pages = SentCount(run, 38, 0);
                Assert.True(Host.Click("UI Root/HomelandOccupation/occupationEvent"));
                // An empty attack reply only tips and opens no fight; the request had occupy false
                // and target 10006.
                Assert.True(Answered(run, () => Tip("Nobody fought: the home is unguarded.")));
                Assert.False(Sent<homeland.HomeOccupyAttack>(run, 38, 12).occupy);
                Assert.Equal(10006, Sent<homeland.HomeOccupyAttack>(run, 38, 12).target_id);
                Assert.Null(HomelandFightFrame.Instance);
                // The home page is then asked for again, so the home refreshes.
                Assert.True(run.RunUntil(() => SentCount(run, 38, 0) > pages));

                // An empty visit entry only tips and never opens the visit frame.
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Molest"));
                Assert.True(Answered(run, () => Tip("Nobody to visit now.")));
                Assert.Null(HomelandMolestFrame.Instance);
            }
        }

        [Fact]
        public void Sets_three_free_pets_on_guard_and_a_standing_guard_shows_its_time()
        {
            // 5400 seconds is 90 minutes, shown as 01:30:00. One pet is guarding at home and the
            // other is free.
            homeland.HomeOccupyEnterResponse guarding = new homeland.HomeOccupyEnterResponse { time_leave = 5400 };
            guarding.self_pets.Add(new homeland.HomePetInfo { pet_id = 913001, qulity = 2, combat = 900, status = homeland.HomePetStatus.HPS_Home });
            guarding.self_pets.Add(new homeland.HomePetInfo { pet_id = 913002, qulity = 2, combat = 800, status = homeland.HomePetStatus.HPS_Free });
            using (GameRun run = new GameRun())
            {
                OpenHome(run);
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Guard"));
                // A fresh guard shows all three pets and the start button.
                Assert.True(Answered(run, () => HomelandGuard.Instance != null && HomelandGuard.Instance.allPets.Count == 3));
                HomelandGuard view = HomelandGuard.Instance;
                Assert.True(view.startGuard.activeSelf);
                // Two pets are refused; with the third added, combat totals 2400.
                Pick("HomelandGuard", 913001, 913002);
                Assert.True(Host.Click("UI Root/HomelandGuard/HomelandGuard_start"));
                Assert.True(Tip("Choose three pets."));
                Pick("HomelandGuard", 913003);
                Assert.Equal("2400", view.petCombat.text);
                Assert.True(Host.Click("UI Root/HomelandGuard/HomelandGuard_start"));
                // Starting the guard sends the three pets in chosen order, tips and closes the
                // frame.
                Assert.True(run.RunUntil(() => WasSent(run, 38, 13)));
                Assert.Equal(new[] { 913001, 913002, 913003 }, Sent<homeland.HomeOccupyDefend>(run, 38, 13).pets);
                Assert.True(Tip("Your pets stand guard."));
                Assert.Null(HomelandGuardFrame.Instance);

                // The reply is swapped before reopening, so the second opening sees a standing
                // guard.
                GameRun.Reply(run.Server, 38, 10, guarding);
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Guard"));
                Assert.True(Answered(run, () => HomelandGuard.Instance != null && HomelandGuard.Instance.allPets.Count == 2));
                view = HomelandGuard.Instance;
                Assert.Equal("01:30:00", view.guardTime.text);
                Assert.False(view.startGuard.activeSelf);
                // The guarding pet fills the first slot, and picking the free pet leaves the
                // second slot at -1.
                Assert.Equal(913001, view.myPets[0].ItemID);
                // While the guard stands no pet is chosen.
                Pick("HomelandGuard", 913002);
                Assert.Equal(-1, view.myPets[1].ItemID);
            }
        }

        [Fact]
        public void Visits_a_player_and_an_act_used_up_today_is_refused()
        {
            using (GameRun run = new GameRun())
            {
                OpenHome(run);
                Assert.True(Host.Click("UI Root/Homeland/Homeland_Molest"));
                Assert.True(Answered(run, () => HomelandMolest.Instance != null && HomelandMolestFrame.Instance != null));
                HomelandMolest view = HomelandMolest.Instance;
                // Placating has 0 of 3 uses spent; the other act has all 3 spent, so clicking it
                // only tips and sends nothing.
                Assert.Equal("0/3", view.placateLabel.text);
                Assert.Equal("3/3", view.molestLabel.text);

                Assert.True(Host.Click("UI Root/HomelandMolest/HomelandMolest_Molest"));
                Assert.True(Tip("No more of that today."));
                Assert.False(WasSent(run, 38, 16));

                // A target must be chosen first; placating 10003 sends type 1 and raises the count
                // to 1/3.
                Assert.True(Host.Click("UI Root/HomelandMolest/HomelandMolest_Chose", "10003"));
                Assert.True(Host.Click("UI Root/HomelandMolest/HomelandMolest_Placate"));
                Assert.True(Answered(run, () => view.placateLabel.text == "1/3"));
                homeland.HomeInteraction act = Sent<homeland.HomeInteraction>(run, 38, 16);
                Assert.Equal(10003, act.target_id);
                Assert.Equal(1, act.type);
                // The news list's last item reports the placating.
                Assert.Equal("You placated Cy", view.newsScrollController.transform.Cast<Transform>().Last().GetComponent<HomelandMolestItem>().messageLabel.text);
            }
        }
    }
}
