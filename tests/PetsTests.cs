/*
 * Drives the pet screens end to end through a GameRun and checks what the views and managers show
 * after each click. Most tests open the town's pet menu through OpenPets, which waits until the
 * pet view shows a name before any click. A few tests pass the GameRun a server hook, built from
 * Pets or a bag reply, that answers with their own pet list or inventory instead of the default
 * one. Each test then clicks named widgets under the UI root and asserts each wait on the result,
 * so its steps must run in the order shown: every click needs the window the step before it
 * opened.
 */
using System.Collections.Generic;
using Seed;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// Each test makes its own GameRun in a using block, so the run is disposed when that test
    /// ends, even if an assert fails.
    /// </summary>
    public class PetsTests
    {
        /// <summary>
        /// Path prefix of the pet window's widgets; a widget name is appended to it, as in Pet +
        /// "Pet_Promote", to form the path Host.Click and Host.Show take.
        /// </summary>
        const string Pet = "UI Root/Pet/";

        /// <summary>
        /// Enters the town, picks the pet menu and waits until PetView exists and its name label is
        /// not empty, so the later clicks and reads act on a filled view rather than one still
        /// loading.
        /// </summary>
        static void OpenPets(GameRun run)
        {
            run.EnterMainCity();
            Menu(run, "pet");
            // The null check comes first so that && stops before petName is read on a view that
            // has not opened yet.
            Assert.True(run.RunUntil(() => PetView.Instance != null && PetView.Instance.petName.text.Length > 0));
        }

        /// <summary>
        /// Builds a pet list reply, one PetInfo per tuple, from the pet id, fight_state,
        /// defend_state and the tuple's level. The tuple's level goes into rank, not level; level
        /// is always 40, quality 1 and combat 500. For example, (1601, 1, false, 3) gives pet 1601
        /// with fight_state 1, not defending, at rank 3.
        /// </summary>
        static pet.FindPetInfoResponse Pets(params (int id, int fight, bool defend, int level)[] pets)
        {
            pet.FindPetInfoResponse list = new pet.FindPetInfoResponse();
            foreach (var p in pets)
                list.pet_list.Add(new pet.FindPetInfoResponse.PetInfo { pet_id = p.id, fight_state = p.fight, defend_state = p.defend, quality = 1, rank = p.level, level = 40, combat = 500 });
            return list;
        }

        [Fact]
        public void The_pet_button_lists_the_pets_and_a_promote_raises_the_step()
        {
            using (GameRun run = new GameRun())
            {
                OpenPets(run);
                // The fox of the reply: level 2 with 130 experience of a 100 step rolls into level 3.
                Assert.Equal("Fire Fox", PetView.Instance.petName.text);
                Assert.Equal("Lv.3", PetView.Instance.level.text);
                Assert.Equal("30/100", PetView.Instance.exp.text);
                Assert.Equal("Fighting Following", PetView.Instance.state.text);
                // FightL[0] holding 1601 ties the first fight slot to the fox shown in the view,
                // and equipIds[0] shows the fox already wears piece 160201.
                Assert.Equal(1601, PetMgr.Instance.FightL[0].petId);
                Assert.Equal(160201, PetMgr.Instance.GetPetById(1601).equipIds[0]);
                Assert.Equal(50, PetMgr.Instance.damageIncreasedValue);

                // The promote answer raises only the step number, from 0 to 1; the 60% part is
                // left as it was, as the refused test's kept "Step 0 (60%)" shows.
                Assert.True(Host.Click(Pet + "Pet_Promote"));
                Assert.True(run.RunUntil(() => PetView.Instance.rank.text == "Step 1 (60%)"));
                Assert.True(run.RunUntil(() => Tip("Promoted!")));
            }
        }

        [Fact]
        public void A_refused_promote_keeps_the_step_and_says_so()
        {
            // The hook answers the promote with a PetAdvancedResponse whose status is false, so
            // the view must keep its rank and show a failure tip instead.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 16, 8, new pet.PetAdvancedResponse { status = false })))
            {
                OpenPets(run);
                Assert.True(Host.Click(Pet + "Pet_Promote"));
                Assert.True(run.RunUntil(() => Tip("The promote failed.")));
                // The rank is read only once the tip shows, so the refusal has been handled by
                // then and the text still holds the step from before the click.
                Assert.Equal("Step 0 (60%)", PetView.Instance.rank.text);
            }
        }

        [Fact]
        public void An_evolution_shows_what_it_adds_and_names_the_next_form()
        {
            using (GameRun run = new GameRun())
            {
                OpenPets(run);
                Assert.True(Host.Click(Pet + "Pet_Evolution"));
                // The name changing to the next form shows the evolution answer has been applied,
                // so the success window's labels are read after this wait and not before.
                Assert.True(run.RunUntil(() => PetView.Instance.petName.text == "Blazing Fox"));
                // Each prop label holds the current value, then the gain inside NGUI colour tags,
                // with [4eff00] opening the coloured span and [-] closing it: here HP 1000 gains
                // 500.
                Assert.Equal("HP:1000[4eff00]+500[-]", PetEvolutionSuccess.Instance.prop[0].text);
                Assert.Equal("Armor:50[4eff00]+30[-]", PetEvolutionSuccess.Instance.prop[2].text);
                // The fox's skill unlocks at evolution 2.
                Assert.Equal("skill_fox_fire", PetEvolutionSuccess.Instance.nextSkillBg.spriteName);
            }
        }

        [Fact]
        public void A_pet_joins_the_first_free_fight_slot_none_when_all_are_taken_and_one_pet_follows()
        {
            // Pets 1601, 1602 and 1603 hold fight_state 1, 2 and 3 and pet 913001 holds 0. All
            // three fight slots are taken, so the fourth pet has none to join.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 16, 0, Pets((1601, 1, false, 1), (1602, 2, false, 1), (1603, 3, false, 1), (913001, 0, false, 1)))))
            {
                OpenPets(run);
                // petCopy3 selects the fourth row, so the fight click is made for the resting pet.
                Assert.True(Host.Click(Pet + "petCopy3"));
                Assert.True(Host.Click(Pet + "Pet_Fight"));
                Assert.True(run.RunUntil(() => Tip("All fight slots are taken.")));

                Assert.True(Host.Click(Pet + "petCopy0"));
                Assert.True(Host.Click(Pet + "Pet_Follow"));
                // The first pet both fights and follows, so its state text keeps both words.
                Assert.True(run.RunUntil(() => PetView.Instance.state.text == "Fighting Following"));
                Assert.True(Host.Click(Pet + "petCopy1"));
                Assert.True(Host.Click(Pet + "Pet_Follow"));
                // Once the second pet is set to follow, exactly one pet follows and it is
                // petInfoList[1]. Following therefore moves from pet to pet instead of adding a
                // second follower.
                Assert.True(run.RunUntil(() => PetMgr.Instance.petInfoList.FindAll(p => p.follow).Count == 1 && PetMgr.Instance.petInfoList[1].follow));
            }
        }

        [Fact]
        public void A_pet_set_to_guard_a_page_takes_it_from_the_guard_before()
        {
            using (GameRun run = new GameRun())
            {
                OpenPets(run);
                Assert.True(Host.Click(Pet + "Pet_Defend"));
                // Before the click, page 0 is already guarded by another pet, and the row names
                // that guard.
                Assert.Contains("Stone Wall Lv.2: Frost Wolf", Host.Show("UI Root/PetDefend/pageCopy0"));
                // Picking petCopy0 makes 1601 the guard of page 0. The asserts after it show 1602
                // loses its defend flag, so a page has one guard at a time.
                Assert.True(Host.Click("UI Root/PetDefend/petCopy0"));
                Assert.True(run.RunUntil(() => PetMgr.Instance.openDefendBookL[0].PetId == 1601));
                Assert.False(PetMgr.Instance.GetPetById(1602).defend);
                Assert.True(PetMgr.Instance.GetPetById(1601).defend);

                // Activating opens a second defend book, which is given Id 2.
                Assert.True(Host.Click("UI Root/PetDefend/PetDefend_Active"));
                Assert.True(run.RunUntil(() => PetMgr.Instance.openDefendBookL.Count == 2));
                Assert.Equal(2, PetMgr.Instance.openDefendBookL[1].Id);
            }
        }

        [Fact]
        public void The_next_group_skill_is_learnt_and_a_learnt_one_raised()
        {
            using (GameRun run = new GameRun())
            {
                OpenPets(run);
                Assert.True(Host.Click(Pet + "Pet_SkillOpen"));
                // Confirming learns the next group skill in line, which shows as Group skill 2 at
                // Lv.1.
                Assert.True(Host.Click("UI Root/PetSkillOpen/PetSkillOpen_Ok"));
                Assert.True(run.RunUntil(() => Host.Show("UI Root/Pet").Contains("Group skill 2 Lv.1")));
                // No third skill in the table: nothing opens.
                Assert.True(Host.Click(Pet + "Pet_SkillOpen"));
                // Two frames let the second click play out before the check that no skill-open
                // frame appeared.
                Host.Frames(2);
                Assert.Null(PetSkillOpenFrame.Instance);

                // skillCopy0 opens the raise window for the first learnt skill, which the confirm
                // takes from Lv.1 to Lv.2.
                Assert.True(Host.Click(Pet + "skillCopy0"));
                Assert.True(Host.Click("UI Root/PetSkillUp/PetSkillUp_Ok"));
                Assert.True(run.RunUntil(() => Host.Show("UI Root/Pet").Contains("Group skill 1 Lv.2")));
            }
        }

        [Fact]
        public void A_reset_is_refused_for_a_fighting_and_a_guarding_pet_and_done_for_a_resting_one()
        {
            // 1601 fights (fight_state 1), 1602 guards (defend_state true) and 1603 rests, which
            // gives one pet for each reset rule.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 16, 0, Pets((1601, 1, false, 3), (1602, 0, true, 2), (1603, 0, false, 1)))))
            {
                OpenPets(run);
                Assert.True(Host.Click(Pet + "Pet_Degrade"));
                // The reset window starts on the first row, the fighting pet, so this first press
                // is refused.
                Assert.True(Host.Click("UI Root/PetDegrade/DEGRADE_BUTTON"));
                Assert.True(run.RunUntil(() => Tip("A fighting pet cannot be reset.")));
                // itemCopy1 is the guarding pet, refused for the second rule.
                Assert.True(Host.Click("UI Root/PetDegrade/petListBox/itemCopy1"));
                Assert.True(Host.Click("UI Root/PetDegrade/DEGRADE_BUTTON"));
                Assert.True(run.RunUntil(() => Tip("A defending pet cannot be reset.")));

                Assert.True(Host.Click("UI Root/PetDegrade/petListBox/itemCopy2"));
                // The free reset returns half: 5 coins a point of 140 experience (level 1 of 100, 40).
                Assert.Equal("350", PetDegradeView.Instance.lblReturnIngot.text);
                Assert.True(Host.Click("UI Root/PetDegrade/DEGRADE_BUTTON"));
                // The reset asks for confirmation through the TipBox, and the pet's level changes
                // only after the confirm.
                Assert.True(Host.Click("UI Root/TipBox/TIPBOX_CONFIRM"));
                Assert.True(run.RunUntil(() => PetMgr.Instance.GetPetById(1603).level == 0));
                // With the pet reset, nothing is left to refund, so the label drops to 0.
                Assert.Equal("0", PetDegradeView.Instance.lblReturnIngot.text);
                // The guarding pet keeps level 2, so only the chosen pet was reset.
                Assert.Equal(2, PetMgr.Instance.GetPetById(1602).level);
            }
        }

        [Fact]
        public void Equipment_is_worn_from_the_bag_and_synthesized_from_a_worn_piece_and_two_in_the_bag()
        {
            // The bag holds two of 160201 and one of 160203. These counts drive both the wear step
            // and the piece count the synthesis checks.
            pkg.FindMainPackageResponse bag = new pkg.FindMainPackageResponse();
            bag.list.Add(new pkg.ItemInfo { item_id = 160201, item_num = 2 });
            bag.list.Add(new pkg.ItemInfo { item_id = 160203, item_num = 1 });
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 9, 0, bag)))
            {
                OpenPets(run);
                Assert.True(Host.Click(Pet + "equipList/PetEquipItem1/WearBtnTran"));
                // The server takes the hide out of the bag and the pet list comes again.
                Assert.True(run.RunUntil(() => BagMgr.Instance.GetItemNumById(160203) == 0 && !Host.Show(Pet + "equipList").Contains("Wolf Hide")));

                // The second tab switches to the synthesis window and closes the pet window, as
                // the wait on UI Root/Pet being gone checks.
                Assert.True(Host.Click("UI Root/WinTap/winTapItems/item_2/DisActiveTap"));
                Assert.True(run.RunUntil(() => Host.Show("UI Root/PetEquipSynthesise").Contains("Fox Claw") && Host.Find("UI Root/Pet") == null));
                string rows = Host.Show("UI Root/PetEquipSynthesise/petSynthResItemsControl");
                Assert.Contains("Fox Claw (Fire Fox)", rows);
                Assert.Contains("Fox Claw x2", rows);
                // From the bag the piece is one of the three the row needs: too few.
                Assert.True(Host.Click("UI Root/PetEquipSynthesise/petSynthResItemsControl/itemCopy1"));
                Assert.True(Host.Click("UI Root/PetEquipSynthesise/PetEquipSynthesise_Pick"));
                Assert.True(run.RunUntil(() => Tip("Not enough pieces to synthesize.")));

                // itemCopy0 is the worn claw's row, which counts the worn piece and the two in the
                // bag: three, enough for the row.
                Assert.True(Host.Click("UI Root/PetEquipSynthesise/petSynthResItemsControl/itemCopy0"));
                Assert.Equal("Sharp Fox Claw", PetEquipSynthesise.Instance.showLabel.text);
                Assert.True(Host.Click("UI Root/PetEquipSynthesise/PetEquipSynthesise_Pick"));
                Assert.True(run.RunUntil(() => Tip("Synthesis done.")));
                // Both bag pieces are used by the synthesis, so none of 160201 is left.
                Assert.Equal(0, BagMgr.Instance.GetItemNumById(160201));
                // The worn claw became the sharp one.
                Assert.Contains("Sharp Fox Claw (Fire Fox)", Host.Show("UI Root/PetEquipSynthesise/petSynthResItemsControl"));
            }
        }

        [Fact]
        public void The_spirit_page_marks_the_spirit_the_server_says_follows()
        {
            using (GameRun run = new GameRun())
            {
                OpenPets(run);
                Assert.True(Host.Click(Pet + "Pet_Jingling"));
                // Only the spirit the server's reply names as following gets the ">" mark and the
                // Following word.
                Assert.True(run.RunUntil(() => Host.Show("UI Root/Jingling").Contains("> A golden spirit Following")));
            }
        }

        [Fact]
        public void A_pet_of_the_bag_is_bought()
        {
            using (GameRun run = new GameRun())
            {
                OpenPets(run);
                Assert.True(Host.Click("UI Root/WinTap/winTapItems/item_3/DisActiveTap"));
                Assert.True(run.RunUntil(() => Host.Show("UI Root/PetBag").Contains("Storm Hawk")));
                // powerLab already reads 620 before any pet in the bag is picked.
                Assert.Equal("620", PetBag.Instance.powerLab.text);
                Assert.True(Host.Click("UI Root/PetBag/petCopy2"));
                Assert.Equal("Storm Hawk", PetBag.Instance.petName.text);
                Assert.True(Host.Click("UI Root/PetBag/PetBag_Buy"));
                Assert.True(run.RunUntil(() => Tip("The pet has joined you.")));
                // A completed purchase closes the bag frame.
                Assert.Null(PetBagFrame.Instance);
                // The town's pet tip names the new pet.
                Assert.True(run.RunUntil(() => MainPetTip.Instance.Label_PetName.text == "Storm Hawk"));
                // The town tip naming the new pet is shown at full scale.
                Assert.Equal(UnityEngine.Vector3.one, MainPetTip.Instance.Trans_PetTip.localScale);
            }
        }

        [Fact]
        public void Pets_dig_in_the_open_slots_and_the_box_gives_its_treasure()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "dig");
                // The null check guards box until Dig has opened, and an active box means dig time
                // has built up.
                Assert.True(run.RunUntil(() => Dig.Instance != null && Dig.Instance.box.activeSelf));
                // 3700 s dug, in steps of 600.
                Assert.Equal("01:00:00", Dig.Instance.boxTime.text);
                Assert.Equal("620", Dig.Instance.fight.text);

                Assert.True(Host.Click("UI Root/Dig/workCopy1"));
                // workCopy1 is locked behind the level or VIP rule, so the pet is put in workCopy0
                // instead.
                Assert.True(run.RunUntil(() => Tip("Reach level 20 or VIP 2 to open this slot.")));
                Assert.True(Host.Click("UI Root/Dig/workCopy0"));
                Assert.True(Host.Click("UI Root/Dig/petCopy1"));
                // Picking pet 1602 lowers the shown fight from 620 to 540, and it becomes the only
                // working pet id.
                Assert.Equal("540", Dig.Instance.fight.text);
                Assert.Equal(new List<int> { 1602 }, DigMgr.Instance.GetWorkPetIdList());
                Assert.True(Host.Click("UI Root/Dig/Dig_Ok"));
                // The pet dialog closing and timeFlag being set both mark that the dig was
                // confirmed.
                Assert.True(run.RunUntil(() => !Dig.Instance.petDialog.activeSelf && DigFrame.Instance.timeFlag));

                Assert.True(Host.Click("UI Root/Dig/Dig_Box"));
                Assert.True(run.RunUntil(() => Dig.Instance.rewardTrans.activeSelf));
                Assert.Contains("Fox Claw x2", Host.Show("UI Root/Dig"));
                // The box's two claws land in the bag, so 160201 counts 2.
                Assert.Equal(2, BagMgr.Instance.GetItemNumById(160201));
            }
        }

        [Fact]
        public void A_slot_without_an_idle_pet_is_refused()
        {
            // The hook answers the dig request with an empty FindDigResponse, so every slot is
            // empty and no box shows.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 16, 38, new pet.FindDigResponse())))
            {
                run.EnterMainCity();
                Menu(run, "dig");
                Assert.True(run.RunUntil(() => Host.Show("UI Root/Dig").Contains("Empty slot")));
                Assert.False(Dig.Instance.box.activeSelf);
                // With no idle pet, a slot click only shows the tip and the pet dialog stays
                // closed.
                Assert.True(Host.Click("UI Root/Dig/workCopy0"));
                Assert.True(run.RunUntil(() => Tip("No idle pet.")));
                Assert.False(Dig.Instance.petDialog.activeSelf);
            }
        }
    }
}
