/*
 * Drives the game client through scripted runs against a test server and checks what its menus
 * show and what they refuse. Each test opens a GameRun, enters the main city, opens a menu by
 * name, clicks UI paths through Host, and waits with Answered or RunUntil for the state a server
 * reply produces before it reads labels and local user data. Some runs pass a lambda that replaces
 * the server's reply for one package and command, so a refusal or a chosen starting state can be
 * forced. Refusals are read from the shared CommonDialog through Dialog and, where asserted,
 * confirmed with WasSent to have sent no request.
 */
using System.Collections.Generic;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    public class LooksTests
    {
        /// <summary>
        /// Returns the common dialog's label only while its frame is active, and null otherwise, so
        /// an assertion on a message fails when no dialog is up instead of matching text left in
        /// the label by an earlier dialog.
        /// </summary>
        static string Dialog()
        {
            return CommonDialog.Instance != null && App.game.guiMgr.getFrame("CommonDialog").Active ? CommonDialog.Instance.lblText.text : null;
        }

        [Fact]
        public void The_weapon_menu_shows_both_artifacts_and_infusions_fill_the_step_into_the_next()
        {
            // The run is disposed when the using block ends, even when an assertion throws first.
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "weapon");
                // Waits until the title label holds text, so the labels read below come from the
                // loaded artifact and not from a frame that is still empty.
                Assert.True(Answered(run, () => Weapon.Instance != null && Weapon.Instance.title.text.Length > 0));
                Assert.Equal("Bronze Gourd", Weapon.Instance.title.text);
                Assert.Equal("Infusions 3/5", Weapon.Instance.coinitem.count.text);
                // Index 0 is the first property: 64 now, and 90 once the artifact reaches its next
                // step.
                Assert.Equal("64", Weapon.Instance.GetItemByIndex(0).value.text);
                Assert.Equal("90", Weapon.Instance.GetNextItemByIndex(0).value.text);
                Assert.Equal("Daily reward: 50 souls", Weapon.Instance.item.reward.text);

                // One infusion raises the count from 3 to 4 and the first property from 64 to 72,
                // still short of the next step's 90.
                Assert.True(Host.Click("UI Root/Weapon/Weapon_Immit"));
                Assert.True(Answered(run, () => WeaponMgr.Instance.weapon_role.num == 4));
                Assert.Equal("72", Weapon.Instance.GetItemByIndex(0).value.text);
                // The diamond infusion moves the grade to 2, which renames the artifact, resets
                // the count to 0 of 8 for the new step and raises the day's diamond counter to 1.
                Assert.True(Host.Click("UI Root/Weapon/Weapon_ImmitDiamond"));
                Assert.True(Answered(run, () => WeaponMgr.Instance.weapon_role.grade == 2));
                Assert.Equal("Jade Gourd", Weapon.Instance.title.text);
                Assert.Equal("Infusions 0/8", Weapon.Instance.coinitem.count.text);
                Assert.Equal("Diamond infusions today: 1", Weapon.Instance.count.text);
            }
        }

        [Fact]
        public void An_infusion_needs_its_cost_and_a_step_to_grow_into()
        {
            // The forced artifact reply puts the role's artifact at rank 2, level 8 and the pet's
            // at rank 1, level 0; rank 2 shows as Jade Gourd, as grade 2 did in the test above.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, Packages.Trump, 0, new trump.ShowResponse
            {
                trump_role = new trump.ShowResponse.TrumpInfo { type = (trump.TrumpType)1, rank = 2, level = 8 },
                trump_pet = new trump.ShowResponse.TrumpInfo { type = (trump.TrumpType)2, rank = 1, level = 0 },
            })))
            {
                run.EnterMainCity();
                Menu(run, "weapon");
                Assert.True(Answered(run, () => Weapon.Instance != null && Weapon.Instance.title.text == "Jade Gourd"));
                Assert.True(Host.Click("UI Root/Weapon/Weapon_Immit"));
                // At rank 2 with level 8, the test expects the highest-step message and no
                // infusion.
                Assert.Equal("This artifact is at its highest step.", Dialog());

                // Gold is set before switching to the pet's artifact; the refusal below means the
                // pet's infusion costs more than 399 gold.
                App.game.localUserData.Coin = 399;
                Assert.True(Host.Click("UI Root/Weapon/Weapon_Left"));
                Assert.Equal("Beast Bell", Weapon.Instance.title.text);
                Assert.True(Host.Click("UI Root/Weapon/Weapon_Immit"));
                Assert.Equal("Not enough gold.", Dialog());
                // The pet's count staying 0 shows that the refused infusion changed nothing on the
                // client.
                Assert.Equal(0, WeaponMgr.Instance.weapon_pet.num);
            }
        }

        [Fact]
        public void The_single_arena_award_takes_the_days_artifact_reward()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pvp,1");
                // The panels use localScale as visibility: Vector3.one shows the award button,
                // Vector3.zero hides it.
                Assert.True(Answered(run, () => SinglePvpFrame.Instance != null && SinglePvp.Instance.CanAward.localScale == Vector3.one));
                Assert.True(Host.Click("UI Root/SinglePvp/SinglePvp_Award"));
                // After the award is taken, the award button shrinks to zero and the no-award
                // marker is shown instead.
                Assert.True(Answered(run, () => SinglePvp.Instance.CanAward.localScale == Vector3.zero));
                Assert.Equal(Vector3.one, SinglePvp.Instance.NoCanAward.localScale);
            }
        }

        [Fact]
        public void The_wing_menu_shows_the_first_wing_and_an_upgrade_moves_to_the_next_row()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "wing");
                // RunUntil waits for the wing name to be filled before the property rows are read.
                Assert.True(run.RunUntil(() => Wing.Instance != null && Wing.Instance.wingNameLab.text.Length > 0));
                WingPropItem attack = Wing.Instance.wingPropItemsControl.GetItem(0);
                Assert.Equal("Feather Wings", Wing.Instance.wingNameLab.text);
                // At wing level 0, the first property row shows only its next value, +20.
                Assert.Equal("+20", attack.nextPropVal.text);

                // After the upgrade to level 1, +20 moves into the current column, the next row
                // offers +35 and the next upgrade costs 2000 gold.
                Assert.True(Host.Click("UI Root/Wing/Wing_Upgrade"));
                Assert.True(Answered(run, () => App.game.localUserData.wingLv == 1));
                attack = Wing.Instance.wingPropItemsControl.GetItem(0);
                Assert.Equal("+20", attack.curPropVal.text);
                Assert.Equal("+35", attack.nextPropVal.text);
                Assert.Equal("2000", Wing.Instance.costCoinlabel.text);
                Assert.Contains("Wings upgraded: Feather Wings", Tips());
            }
        }

        [Fact]
        public void Wings_open_at_their_level_and_an_upgrade_needs_its_gold_and_a_next_row()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // Level 5 is below the opening level of 10 that the hint reports.
                App.game.localUserData.Level = 5;
                Menu(run, "wing");
                Assert.True(run.RunUntil(() => Wing.Instance != null));
                Assert.Equal("Wings open at level 10.", Wing.Instance.unopenHint.text);
                Assert.True(Host.Click("UI Root/Wing/Wing"));

                App.game.localUserData.Level = 12;
                App.game.localUserData.wingLv = 1;
                // 1999 gold is one short of the 2000 cost that wing level 1 shows in the test
                // above, so the upgrade is refused.
                App.game.localUserData.Coin = 1999;
                Menu(run, "wing");
                Assert.True(Host.Click("UI Root/Wing/Wing_Upgrade"));
                Assert.Equal("Not enough gold.", Dialog());
                // Gold is still 1999 at wing level 5, yet the test expects the highest-level
                // message rather than the gold one, and the level must stay 5.
                App.game.localUserData.wingLv = 5;
                Assert.True(Host.Click("UI Root/Wing/Wing_Upgrade"));
                Assert.Equal("Your wings are at the highest level.", Dialog());
                Assert.Equal(5, App.game.localUserData.wingLv);
            }
        }

        [Fact]
        public void The_profile_shows_the_role_its_properties_power_and_takes_feedback()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "profile");
                // Waits for the name from the server so the other labels are read only after the
                // profile data has arrived.
                Assert.True(Answered(run, () => Profile.Instance != null && Profile.Instance.nameLab.text == "Aki"));
                Assert.Equal("Lv 12", Profile.Instance.levelLab.text);
                Assert.Equal("Novice Hero", Profile.Instance.titleLab.text);
                // The other-user panel stays hidden at scale zero on the player's own profile.
                Assert.Equal(Vector3.zero, Profile.Instance.Trans_OtherUser.localScale);

                Assert.True(Host.Click("UI Root/Profile/Profile_Attribute"));
                Assert.True(Answered(run, () => Profile.Instance.attributeTran.localScale == Vector3.one));
                // The attribute text puts each property on its own line, joined with a line feed.
                Assert.Equal("Attack: 320\nDefence: 150\nHealth: 2400", Profile.Instance.attributeLab.text);
                Assert.True(Host.Click("UI Root/Profile/Profile_BattleScore"));
                Assert.True(Answered(run, () => Profile.Instance.battleScoreTran.localScale == Vector3.one));
                // StartsWith checks only the total power and the equipment line, so lines after
                // them can change without breaking this test.
                Assert.StartsWith("Power 1850\nEquipment: 900", Profile.Instance.battleScoreLab.text);

                Assert.True(Host.Click("UI Root/Profile/Profile_Feedback"));
                // The input value is set directly, so no typing happens in the field before the
                // send button is clicked.
                Feedback.Instance.input.value = "Laggy";
                Assert.True(Host.Click("UI Root/Feedback/BtnEvent"));
                Assert.True(Answered(run, () => Dialog() == "Thank you for your feedback."));
                // After the thanks dialog the input is expected to be empty again.
                Assert.Equal(string.Empty, Feedback.Instance.input.value);
            }
        }

        [Fact]
        public void A_chat_senders_name_finds_the_role_and_shows_its_tip()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "chat");
                Assert.True(Answered(run, () => ChatFrame.Instance != null));
                // The second Click argument, 10002, is passed with the event, and the tip that
                // opens must carry the name Mei.
                Assert.True(Host.Click("UI Root/Chat/Chat_Role", "10002"));
                Assert.True(Answered(run, () => Chat.Instance.roleTipNameLab.text == "Mei"));
                Assert.Equal(Vector3.one, Chat.Instance.roleTipTran.localScale);
            }
        }

        [Fact]
        public void Titles_list_by_group_and_one_is_worn_and_taken_off()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "profile");
                Assert.True(Answered(run, () => Profile.Instance != null && Profile.Instance.nameLab.text == "Aki"));
                Assert.True(Host.Click("UI Root/Profile/Profile_Title"));
                // Waits for the row of title 909962 under the cloned group item, since the list is
                // built only after the title button is clicked.
                Assert.True(Answered(run, () => Host.Find("UI Root/Profile/titleCopyItem(Clone)/itemTra/title909962") != null));
                Assert.Contains("Pet titles", Host.Show("UI Root/Profile"));

                // Clicks the cloned group item before the row's enable button inside it is
                // clicked.
                Assert.True(Host.Click("UI Root/Profile/titleCopyItem(Clone)"));
                // Enabling sets the worn title id to 909962 and the profile label to that title's
                // name.
                Assert.True(Host.Click("UI Root/Profile/titleCopyItem(Clone)/itemTra/title909962/enableButtonEvent"));
                Assert.True(Answered(run, () => App.game.localUserData.titleId == 909962));
                Assert.Equal("Dragon Slayer", Profile.Instance.titleLab.text);
                // Taking the title off sets the id to 0 and clears the label.
                Assert.True(Host.Click("UI Root/Profile/titleCopyItem(Clone)/itemTra/title909962/disableButtonTra"));
                Assert.True(Answered(run, () => App.game.localUserData.titleId == 0));
                Assert.Equal(string.Empty, Profile.Instance.titleLab.text);
            }
        }

        [Fact]
        public void A_title_the_server_refuses_has_run_out_and_the_list_is_asked_again()
        {
            // The forced reply to Title command 2 reports success false, so every enable in this
            // run is refused.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, Packages.Title, 2, new title.EnableResponse { success = false })))
            {
                run.EnterMainCity();
                Menu(run, "profile");
                Assert.True(Answered(run, () => Profile.Instance != null && Profile.Instance.nameLab.text == "Aki"));
                Assert.True(Host.Click("UI Root/Profile/Profile_TitleEnable", "909962"));
                // Tips can be null before any tip is shown, so it is checked before Contains.
                Assert.True(Answered(run, () => Tips() != null && Tips().Contains("This title has run out.")));
                // A cloned title item appearing again shows that the list was requested after the
                // refusal.
                Assert.True(Answered(run, () => Host.Find("UI Root/Profile/titleCopyItem(Clone)") != null));
                // The worn title is expected to stay 909961, unchanged by the refused enable of
                // 909962.
                Assert.Equal(909961, App.game.localUserData.titleId);
            }
        }

        [Fact]
        public void Costumes_list_for_the_career_and_are_worn_taken_off_bought_and_extended()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "profile");
                Assert.True(Answered(run, () => Profile.Instance != null && Profile.Instance.nameLab.text == "Aki"));
                Assert.True(Host.Click("UI Root/Profile/Profile_Fashion"));
                // Waits for both the costume data and the visible panel, since either one can
                // arrive first.
                Assert.True(Answered(run, () => FashionMgr.Instance.GetFashionById(909971) != null && Profile.Instance.fashionTran.localScale == Vector3.one));
                // The career's costumes are split across types 1 and 2, four in all.
                Assert.Equal(4, FashionMgr.Instance.GetFashionsByType(1).Count + FashionMgr.Instance.GetFashionsByType(2).Count);
                // The time panel opens on Lion Blade, with 7 days left and a price of 100 for its
                // first duration.
                Assert.Equal("Lion Blade", Profile.Instance.fashionTimeItem.itemname.text);
                Assert.Equal("7 days left", Profile.Instance.fashionTimeItem.time.text);
                Assert.Equal("> 7 days", Profile.Instance.fashionTimeItem.day1.text);
                Assert.Equal("100", Profile.Instance.fashionTimeItem.count.text);
                FashionItem blade = Host.Find("UI Root/Profile/fashion909971").GetComponent<FashionItem>();
                // A costume that is being worn hides its put-on button.
                Assert.False(blade.takeonbutton.gameObject.activeSelf);

                // Taking the blade off sets its state to 1 and the weapon slot to -1.
                Assert.True(Host.Click("UI Root/Profile/fashion909971/takeoffbutton"));
                Assert.True(Answered(run, () => FashionMgr.Instance.GetFashionById(909971).state == 1));
                Assert.Equal(-1, App.game.localUserData.fashionWeapon);
                // Costume 909972's put-on button carries the buy event, so the click that follows
                // buys it and wears it.
                Assert.Equal("Profile_FashionBuy", Host.Find("UI Root/Profile/fashion909972").GetComponent<FashionItem>().takeonbutton.EventName);
                Assert.True(Host.Click("UI Root/Profile/fashion909972/takeonbutton"));
                Assert.True(Answered(run, () => App.game.localUserData.fashionWeapon == 909972));
                // The bought costume reaches state 2, the same as a costume being worn, and the
                // time panel switches to it.
                Assert.Equal(2, FashionMgr.Instance.GetFashionById(909972).state);
                Assert.Equal("Phoenix Blade", Profile.Instance.fashionTimeItem.itemname.text);

                // Costume 909973 goes into the chest slot, leaving the weapon slot as it was.
                Assert.True(Host.Click("UI Root/Profile/fashion909973/takeonbutton"));
                Assert.True(Answered(run, () => App.game.localUserData.fashionChest == 909973));
                // Choosing the second duration raises the shown price from 100 to 300.
                Assert.True(Host.Click("UI Root/Profile/fashionTimeItem/day2"));
                Assert.Equal("300", Profile.Instance.fashionTimeItem.count.text);
                Assert.True(Host.Click("UI Root/Profile/fashionTimeItem/delaybutton"));
                // Extending sends Pkg 25 together with Pkg 21; the Pkg 25 message must carry
                // MONTH, the type for the second duration chosen above.
                Assert.True(Answered(run, () => WasSent(run, Packages.Pkg, 25) && WasSent(run, Packages.Pkg, 21)));
                Assert.Equal(pkg.ExtendTimeType.MONTH, Sent<pkg.FashionExtendTime>(run, Packages.Pkg, 25).type);
                Assert.Equal(2, FashionMgr.Instance.GetFashionById(909973).state);
            }
        }

        [Fact]
        public void The_bar_shows_the_stamina_and_the_stamina_menu_offers_potions_before_buying()
        {
            using (GameRun run = new GameRun(server =>
            {
                // The three replies to a use-item request are keyed by
                // GameServer.Server.Id(package, command) and kept in list order: item 910047 loses
                // one, stamina is synced to 100, then the use is reported as done.
                server.Replies[(Packages.Pkg, 5)] = new List<(int, object)>
                {
                    (GameServer.Server.Id(Packages.Pkg, 28), new pkg.SyncItemChange { item_id = 910047, number = -1 }),
                    (GameServer.Server.Id(Packages.Profile, 8), new profile.Sync { type = profile.Sync.SyncType.SYNC_TYPE_STAMINA, value = 100 }),
                    (GameServer.Server.Id(Packages.Pkg, 5), new pkg.UseItemResponse { state = true }),
                };
            }))
            {
                run.EnterMainCity();
                // The bar starts at 80 of 100 before the potion is used.
                Assert.True(run.RunUntil(() => MainPlayerInfo.Instance.energy.text == "80/100"));
                Menu(run, "stamina");
                Assert.True(run.RunUntil(() => StaminaTips.Instance != null && App.game.guiMgr.getFrame("StaminaTips").Active));
                Assert.Equal("Stamina Potion", StaminaTips.Instance.GetItemByIndex(0).itemname.text);
                // Clicks the use button in the first potion row.
                Assert.True(Host.Click("UI Root/StaminaTips/StaminaTipItemGroup0/StaminaTipItemGroup/evt"));
                // The synced stamina fills the bar to 100/100 and the bag holds no more of item
                // 910047.
                Assert.True(Answered(run, () => MainPlayerInfo.Instance.energy.text == "100/100" && BagMgr.Instance.GetItemNumById(910047) == 0));
                // With no potions left, the first row is hidden.
                Assert.False(StaminaTips.Instance.GetItemByIndex(0).gameObject.activeSelf);

                Assert.True(Host.Click("UI Root/StaminaTips/StaminaTips_Buy"));
                Assert.True(Answered(run, () => StaminaBuy.Instance != null && App.game.guiMgr.getFrame("StaminaBuy") != null));
                // Two of three buys are left today, and one buy costs 40 diamonds.
                Assert.Equal("Buys left today: 2/3", StaminaBuy.Instance.limitLab.text);
                Assert.Equal("40", StaminaBuy.Instance.coinLab.text);
                Assert.True(Host.Click("UI Root/StaminaBuy/StaminaBuy_Ok"));
                // With the bar at 100/100, the buy is refused before any diamonds are spent.
                Assert.Equal("Your stamina is full.", Dialog());
            }
        }

        [Fact]
        public void Bought_and_meal_stamina_reach_the_bar()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // Waits for the bag to hold a potion, so the menu opens on loaded bag data.
                Assert.True(run.RunUntil(() => BagMgr.Instance.GetItemNumById(910047) > 0));
                Menu(run, "stamina");
                Assert.True(run.RunUntil(() => StaminaTips.Instance != null));
                Assert.True(Host.Click("UI Root/StaminaTips/StaminaTips_Buy"));
                Assert.True(Answered(run, () => StaminaBuy.Instance != null && App.game.guiMgr.getFrame("StaminaBuy") != null));
                Assert.True(Host.Click("UI Root/StaminaBuy/StaminaBuy_Ok"));
                Assert.True(Answered(run, () => App.game.guiMgr.getFrame("StaminaBuy") == null));
                // The bought stamina takes the bar to 140 of 100, past its maximum, and the
                // diamonds drop to 220.
                Assert.Equal("140/100", MainPlayerInfo.Instance.energy.text);
                Assert.Equal(220, App.game.localUserData.Diaminds_Blue);

                // Stamina is set back to 80 so the meal's amount can be added to a known value.
                App.game.localUserData.Stamina = 80;
                Menu(run, "receiveStamina");
                // The meal offers 60 stamina.
                Assert.True(run.RunUntil(() => ReceiveStamina.Instance != null && ReceiveStamina.Instance.value.text == "60"));
                Assert.True(Host.Click("UI Root/ReceiveStamina/ReceiveStamina_Receive"));
                Assert.True(Answered(run, () => App.game.guiMgr.getFrame("ReceiveStamina") == null));
                Assert.Contains("You got 60 stamina", Tips());
                // 80 plus the meal's 60 gives 140 again, shown over a maximum of 100.
                Assert.Equal("140/100", MainPlayerInfo.Instance.energy.text);
            }
        }

        [Fact]
        public void A_stamina_buy_needs_a_buy_left_for_the_vip_level_and_its_diamonds()
        {
            // The forced reply reports 3 buys made, which leaves 0 of the 3 allowed at this VIP
            // level.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, Packages.Profile, 17, new profile.FindStaminaBuyResponse { number = 3 })))
            {
                run.EnterMainCity();
                Assert.True(run.RunUntil(() => App.game.localUserData.Stamina == 80));
                Menu(run, "stamina");
                Assert.True(run.RunUntil(() => StaminaTips.Instance != null));
                Assert.True(Host.Click("UI Root/StaminaTips/StaminaTips_Buy"));
                Assert.True(Answered(run, () => StaminaBuy.Instance != null && App.game.guiMgr.getFrame("StaminaBuy") != null));
                Assert.Equal("Buys left today: 0/3", StaminaBuy.Instance.limitLab.text);
                // The panel points to VIP 2, where the daily limit rises to 4.
                Assert.Equal("VIP 2", StaminaBuy.Instance.nextVipLab.text);
                Assert.Equal("4", StaminaBuy.Instance.nextLimitLab.text);
                Assert.True(Host.Click("UI Root/StaminaBuy/StaminaBuy_Ok"));
                Assert.Equal("No stamina buys are left today.", Dialog());

                // Closes the dialog and then the buy frame, so the buy can be opened again.
                Assert.True(Host.Click("UI Root/CommonDialog/CommonDialog_Sure"));
                Assert.True(Host.Click("UI Root/StaminaBuy/StaminaBuy"));
                App.game.localUserData.Vip = 2;
                App.game.localUserData.Diaminds_Blue = 79;
                // Lets one frame pass after the changes to VIP level and diamonds before the menu
                // is opened again.
                Host.Frames(1);
                Menu(run, "stamina");
                Assert.True(run.RunUntil(() => StaminaTips.Instance != null));
                Assert.True(Host.Click("UI Root/StaminaTips/StaminaTips_Buy"));
                Assert.True(Answered(run, () => StaminaBuy.Instance != null));
                // At VIP 2 a buy costs 80 diamonds, one more than the 79 held.
                Assert.Equal("80", StaminaBuy.Instance.coinLab.text);
                Assert.True(Host.Click("UI Root/StaminaBuy/StaminaBuy_Ok"));
                Assert.Equal("Not enough diamonds.", Dialog());
                // Profile command 19 was never sent, so both refusals stayed on the client.
                Assert.False(WasSent(run, Packages.Profile, 19));
            }
        }

        [Fact]
        public void The_skill_menu_lists_the_groups_and_upgrades_switches_and_activates_runes()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "skill");
                Assert.True(Answered(run, () => Skill.Instance != null && Skill.Instance.skillInfo.Name.text == "Cleave"));
                // The first group is at level 3 and its first skill is in use.
                Assert.Equal("3", Skill.Instance.skillGroup.GroupLv[0].text);
                Assert.Equal("In use", Skill.Instance.skillItems.UseLab[0].text);
                // An upgrade at level 3 costs 1500 gold and 30 essence.
                Assert.Equal("Upgrade: 1500 gold, 30 essence", Skill.Instance.skillInfo.essence.text);

                Assert.True(Host.Click("UI Root/Skill/Skill_Upgrade"));
                // After the upgrade the group reaches level 4 and the next cost rises to 2000 gold
                // and 40 essence.
                Assert.True(Answered(run, () => Skill.Instance.skillGroup.GroupLv[0].text == "4"));
                Assert.Equal("Upgrade: 2000 gold, 40 essence", Skill.Instance.skillInfo.essence.text);

                // Selects the second skill and puts it into use, which sets the group's enabled
                // skill id to 909942.
                Assert.True(Host.Click("UI Root/Skill/Skill_Item", "1"));
                Assert.True(Host.Click("UI Root/Skill/Skill_Use"));
                Assert.True(Answered(run, () => SkillMgr.Instance.groupList[0].enableSkillId == 909942));
                Assert.Equal("In use", Skill.Instance.skillItems.UseLab[1].text);

                // Selects the first skill again, then its second rune, and opens the activate
                // frame.
                Assert.True(Host.Click("UI Root/Skill/Skill_Item", "0"));
                Assert.True(Host.Click("UI Root/Skill/Skill_Rune", "1"));
                Assert.True(Host.Click("UI Root/Skill/Skill_RuneActivate"));
                Assert.True(run.RunUntil(() => SkillRuneActivate.Instance != null && App.game.guiMgr.getFrame("SkillRuneActivate") != null));
                // 5 items are held where 3 are needed, and activation has a 50% chance.
                Assert.Equal("5/3", SkillRuneActivate.Instance.itemNum.text);
                Assert.Equal("Success rate 50%", SkillRuneActivate.Instance.odds.text);
                Assert.True(Host.Click("UI Root/SkillRuneActivate/SkillRuneActivate_Ok"));
                Assert.True(Answered(run, () => App.game.guiMgr.getFrame("SkillRuneActivate") == null));
                Assert.Contains("Rune activated.", Tips());
                Assert.True(Host.Click("UI Root/Skill/Skill_RuneUse"));
                // Using the rune sets the first skill's enabled id to the rune's id 909946, and
                // the button then offers to take it off.
                Assert.True(Answered(run, () => (SkillMgr.Instance.groupList[0].skillList[0] as SkillMgr.SkillInfo).enableSkillId == 909946));
                Assert.Equal("Take off", Skill.Instance.runeItems.btnLab.text);

                // A group without runes clears the rune panel; the menu asks for the list again.
                Assert.True(Host.Click("UI Root/Skill/Skill_Group", "1"));
                Assert.Equal("Roar", Skill.Instance.skillInfo.Name.text);
                Assert.Equal(string.Empty, Skill.Instance.runeItems.btnLab.text);
                // Opening the menu again brings back the first group's skill, Cleave.
                Menu(run, "skill");
                Assert.True(Answered(run, () => Skill.Instance.skillInfo.Name.text == "Cleave"));
            }
        }

        [Fact]
        public void Skill_upgrades_need_gold_and_essence_and_a_failed_rune_raises_the_odds()
        {
            // The forced reply to Skill command 4 reports success false, so rune activation always
            // fails in this run.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, Packages.Skill, 4, new skill.ActivateRuneRespoonse { success = false })))
            {
                run.EnterMainCity();
                Menu(run, "skill");
                Assert.True(Answered(run, () => Skill.Instance != null && Skill.Instance.skillInfo.Name.text == "Cleave"));
                // 29 essence is one short of the 30 that the level 3 upgrade needs.
                App.game.localUserData.Essence = 29;
                Assert.True(Host.Click("UI Root/Skill/Skill_Upgrade"));
                Assert.Equal("Not enough gold or essence.", Dialog());

                Assert.True(Host.Click("UI Root/Skill/Skill_Rune", "1"));
                Assert.True(Host.Click("UI Root/Skill/Skill_RuneActivate"));
                Assert.True(run.RunUntil(() => SkillRuneActivate.Instance != null));
                Assert.True(Host.Click("UI Root/SkillRuneActivate/SkillRuneActivate_Ok"));
                // The failed try raises the shown chance from 50% to 60%.
                Assert.True(Answered(run, () => SkillRuneActivate.Instance.odds.text == "Success rate 60%"));
                Assert.Contains("the next try has better odds", Tips());
                // The rune stays LOCK after the failure; the skill and rune lists hold objects, so
                // both casts are needed to read its state.
                Assert.Equal(SkillMgr.SkillStateE.LOCK, ((SkillMgr.RuneInfo)((SkillMgr.SkillInfo)SkillMgr.Instance.groupList[0].skillList[0]).runeList[1]).state);
            }
        }

        [Fact]
        public void The_star_chart_grows_adds_lights_trains_and_takes_its_reward()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "words");
                // The chart opens on star 1, with 3 of 6 stars lit on chart 1.
                Assert.True(Answered(run, () => Constellation.Instance != null && Constellation.Instance.starLab.text == "Star 1"));
                Assert.Equal("Chart 1: 3/6 stars lit", Constellation.Instance.chartLab.text);
                Assert.Equal("Attack +12\nHealth +60", Constellation.Instance.propLab.text);

                Assert.True(Host.Click("UI Root/Constellation/Constellation_Lock", "1"));
                // Locking property 1 appends the locked mark to the property text.
                Assert.Equal("Attack +12\nHealth +60 (locked)", Constellation.Instance.propLab.text);
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Growth", "1"));
                // Growth raises Attack from 12 to 15 and Health from 60 to 72, and the locked mark
                // stays.
                Assert.True(Answered(run, () => Constellation.Instance.propLab.text == "Attack +15\nHealth +72 (locked)"));
                Assert.True(Host.Click("UI Root/Constellation/Constellation_AddProperty"));
                // Adding a property appends a new line ending in Defence +0.
                Assert.True(Answered(run, () => Constellation.Instance.propLab.text.EndsWith("Defence +0")));

                Assert.True(Host.Click("UI Root/Constellation/Constellation_Strengthen"));
                // Training shows the two areas at 30 and 12.
                Assert.True(Answered(run, () => Constellation.Instance.diligenceLab.text == "Area 1: 30\nArea 2: 12"));
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Diligence", "2"));
                // Training area 2 raises it from 12 to 35, leaving area 1 at 30.
                Assert.True(Answered(run, () => Constellation.Instance.diligenceLab.text == "Area 1: 30\nArea 2: 35"));

                Assert.True(Host.Click("UI Root/Constellation/Constellation_Receive"));
                // Taking the reward moves the next orange reward to 6 stars.
                Assert.True(Answered(run, () => Constellation.Instance.orangeLab.text == "Orange reward at 6 stars"));
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Active"));
                // Activating lights one more star, from 3 to 4 of 6, and the star label moves to
                // star 4.
                Assert.True(Answered(run, () => Constellation.Instance.chartLab.text == "Chart 1: 4/6 stars lit"));
                Assert.Equal("Star 4", Constellation.Instance.starLab.text);
                Assert.Contains("A new star is lit.", Tips());
            }
        }

        [Fact]
        public void Star_chart_actions_refuse_what_the_chart_and_the_souls_do_not_allow()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "words");
                Assert.True(Answered(run, () => Constellation.Instance != null && Constellation.Instance.starLab.text == "Star 1"));
                // With properties 0 and 1 both locked, growth is refused.
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Lock", "0"));
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Lock", "1"));
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Growth", "1"));
                Assert.Equal("Every property is locked.", Dialog());
                // 4 word souls are too few for growth on property 0 once property 1 has been
                // clicked again.
                App.game.localUserData.WordsSoul = 4;
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Lock", "1"));
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Growth", "0"));
                Assert.Equal("Not enough word souls.", Dialog());
                // Chart 1's reward is refused until 3 stars are lit there.
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Chart", "1"));
                Assert.True(Host.Click("UI Root/Constellation/Constellation_Receive"));
                Assert.Equal("Light 3 stars to take this reward.", Dialog());
                // Words commands 2 and 12 were never sent, so every refusal above stayed on the
                // client.
                Assert.False(WasSent(run, Packages.Words, 2));
                Assert.False(WasSent(run, Packages.Words, 12));
            }
        }
    }
}
