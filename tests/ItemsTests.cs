/*
 * Drives the running game through its screens to check the bag, equipment, gem, refining, gilding,
 * potion and guide flows. Each test starts a GameRun, which by default answers requests from
 * stored replies, and may pass a setup callback that swaps single replies by their two keys before
 * the game starts. The tests then click UI paths through Host and wait with RunUntil or Answered
 * until the game has taken in the server's reply. After that they assert on frame singletons and
 * the BagMgr and EquipMgr managers. The small static helpers build the reply objects the setup
 * callbacks swap in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Seed;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    public class ItemsTests
    {
        /// <summary>
        /// Item ids used in the assertions and replies; the worn set is six consecutive ids
        /// starting at IronSword.
        /// </summary>
        const int IronSword = 910001, SteelSword = 910011, Fragment = 910021, Ruby = 910031, Sapphire = 910033;
        const int StrengthStone = 910041, PromoteBook = 910042, StarDust = 910043, GoldLeaf = 910044, Essence = 910045, GiftBag = 910046;

        /// <summary>
        /// Builds a bag reply from alternating id and count arguments, so Held(Fragment, 12) gives
        /// one entry of 12 fragments; the argument count must be even, since each pass reads i and
        /// i + 1.
        /// </summary>
        static pkg.FindMainPackageResponse Held(params int[] idAndNum)
        {
            pkg.FindMainPackageResponse bag = new pkg.FindMainPackageResponse();
            for (int i = 0; i < idAndNum.Length; i += 2)
                bag.list.Add(new pkg.ItemInfo { item_id = idAndNum[i], item_num = idAndNum[i + 1] });
            return bag;
        }

        /// <summary>The worn set 910001-910006 at these strengthen levels.</summary>
        static equip.FindRoleEquipResponse Worn(params int[] levels)
        {
            equip.FindRoleEquipResponse worn = new equip.FindRoleEquipResponse();
            for (int i = 0; i < levels.Length; i++)
                worn.list.Add(new equip.EquipInfo { item_id = IronSword + i, power_lv = levels[i] });
            return worn;
        }

        /// <summary>
        /// Replaces the user-info reply so a test can set coins and role level; potion_number stays
        /// 5 so the potion count on screen still reads 5.
        /// </summary>
        static void User(GameServer.Server server, long coin, int level)
        {
            GameRun.Reply(server, 10, 4, new profile.GetUserInfoResponse { coin = coin, level = level, potion_number = 5 });
        }

        /// <summary>
        /// Enters the main city, opens the equipment menu and waits until the frame exists, which
        /// every equipment test needs before clicking.
        /// </summary>
        static void OpenEquipment(GameRun run)
        {
            run.EnterMainCity();
            Menu(run, "equip");
            Assert.True(Answered(run, () => EquipmentFrame.Instance != null));
        }

        [Fact]
        public void The_bag_lists_the_worn_pieces_first_wearing_a_better_sword_puts_the_old_one_in_the_bag_to_decompose()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "bag");
                Assert.True(run.RunUntil(() => BagFrame.Instance != null));
                Assert.Equal("Iron Sword", Bag.Instance.bagTip.nameLab.text);
                // The stored bag opens with 18 entries, the six worn pieces counted first.
                Assert.Equal(18, Bag.Instance.bagObjsController.items.Count);
                // A green piece shows its rarity badge.
                Assert.True(Bag.Instance.bagObjsController.items[0].rareIcon.gameObject.activeSelf);

                // After the six worn pieces: the book (best quality), then the steel sword.
                Assert.True(Host.Click("UI Root/Bag/bagObjsController/item_7"));
                Assert.Equal("Steel Sword", Bag.Instance.bagTip.nameLab.text);
                Assert.True(Bag.Instance.bagTip.wearBtn.activeSelf);
                // Wearing goes through the server, so the weapon check below waits with Answered
                // instead of asserting at once.
                Assert.True(Host.Click("UI Root/Bag/Bag_Wear"));

                Assert.True(Answered(run, () => App.game.localUserData.weapon == SteelSword));
                // The swap leaves one Iron Sword in the bag and none of the Steel Sword, which is
                // now worn.
                Assert.Equal(1, BagMgr.Instance.GetItemNumById(IronSword));
                Assert.Equal(0, BagMgr.Instance.GetItemNumById(SteelSword));
                Assert.Equal("Steel Sword", Bag.Instance.bagTip.nameLab.text);
                // The tip still shows the Steel Sword, and with it worn the wear button is hidden.
                Assert.False(Bag.Instance.bagTip.wearBtn.activeSelf);

                // The old sword decomposes into refine essence.
                Assert.True(Host.Click("UI Root/Bag/bagObjsController/item_10"));
                Assert.Equal("Iron Sword", Bag.Instance.bagTip.nameLab.text);
                Assert.True(Host.Click("UI Root/Bag/Bag_Decompose"));
                Assert.True(run.RunUntil(() => Tip("Got Refine Essence")));
                Assert.Equal(0, BagMgr.Instance.GetItemNumById(IronSword));
            }
        }

        [Fact]
        public void Using_and_selling_follow_the_servers_pushes_and_a_use_tips_what_it_gave()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Menu(run, "bag");
                Assert.True(run.RunUntil(() => BagFrame.Instance != null));
                Assert.True(Host.Click("UI Root/Bag/bagObjsController/item_16"));
                Assert.Equal("Small Gift Bag", Bag.Instance.bagTip.nameLab.text);

                Assert.True(Host.Click("UI Root/Bag/Bag_Use"));
                Assert.True(run.RunUntil(() => Tip("Got Strengthen Stone")));
                // One gift bag is left after the use, and the stone count has risen to 22 from the
                // pushed change.
                Assert.Equal(1, BagMgr.Instance.GetItemNumById(GiftBag));
                Assert.Equal(22, BagMgr.Instance.GetItemNumById(StrengthStone));
                // The push lists the bag without the worn pieces for a moment; the choice stays.
                Assert.Equal("Small Gift Bag", Bag.Instance.bagTip.nameLab.text);

                Assert.True(Host.Click("UI Root/Bag/Bag_Sell"));
                // Selling removes the last gift bag, so the list drops from 18 entries to 17.
                Assert.True(Answered(run, () => BagMgr.Instance.GetItemById(GiftBag) == null));
                Assert.Equal(17, Bag.Instance.bagObjsController.items.Count);
            }
        }

        [Fact]
        public void A_fragment_composes_only_when_enough_are_held()
        {
            using (GameRun run = new GameRun(server =>
            {
                // The setup holds 12 fragments and makes a compose request answered by two
                // item-change pushes, 10 fragments off and one Steel Sword on, followed by a
                // successful response.
                GameRun.Reply(server, 9, 0, Held(Fragment, 12));
                server.Replies[(28, 0)] = new List<(int, object)>
                {
                    (GameServer.Server.Id(9, 28), new pkg.SyncItemChange { item_id = Fragment, number = -10 }),
                    (GameServer.Server.Id(9, 28), new pkg.SyncItemChange { item_id = SteelSword, number = 1 }),
                    (GameServer.Server.Id(28, 0), new stone.SynthesisResponse { state = true }),
                };
            }))
            {
                run.EnterMainCity();
                Menu(run, "bag");
                Assert.True(run.RunUntil(() => BagFrame.Instance != null));
                Assert.True(Host.Click("UI Root/Bag/bagObjsController/item_6"));
                // The label reads held over needed: 12 held against 10 needed, so the compose
                // button is shown.
                Assert.Equal("12/10", Bag.Instance.bagObjsController.items[6].numlabel.text);
                Assert.True(Bag.Instance.bagTip.composeBtn.activeSelf);

                Assert.True(Host.Click("UI Root/Bag/Bag_Compose"));
                Assert.True(run.RunUntil(() => Tip("Got Steel Sword")));
                // 12 minus the pushed 10 leaves 2 fragments.
                Assert.Equal(2, BagMgr.Instance.GetItemNumById(Fragment));

                Assert.True(Host.Click("UI Root/Bag/bagObjsController/item_7"));
                Assert.Equal("Steel Sword Fragment", Bag.Instance.bagTip.nameLab.text);
                Assert.True(Host.Click("UI Root/Bag/Bag_Compose"));
                // With 2 left, below the 10 needed, the game refuses with a tip and sends no
                // request.
                Assert.True(Tip("10 fragments are needed."));
            }
        }

        [Fact]
        public void The_equipment_screen_shows_the_worn_pieces_and_strengthens_the_chosen_one()
        {
            using (GameRun run = new GameRun())
            {
                OpenEquipment(run);
                global::EquipStrength view = Equipment.Instance.strength;
                Assert.Equal("Iron Sword", view.NameLab.text);
                // The stored worn set has the Iron Sword at +9; its next step costs 1000 coins,
                // and the stone label reads 20 held over 2 needed.
                Assert.Equal("+9", EquipmentItems.Instance.EquipmentItemsList[0].LevelLab.text);
                Assert.Equal("1000", view.CostGoldLab.text);
                Assert.Equal("20/2", view.CostDiamondLab.text);

                Assert.True(Host.Click("UI Root/Equipment/Equipment_StrengthBtn"));
                Assert.True(Answered(run, () => EquipMgr.Instance.GetRoleEquipInfoByIndex(0).powerLv == 10));
                Assert.Equal("+10", EquipmentItems.Instance.EquipmentItemsList[0].LevelLab.text);
                Assert.Equal("1100", view.CostGoldLab.text);
                // One strengthen spends 2 of the 20 stones, leaving 18, and the next step from +10
                // costs 1100 coins and 3 stones.
                Assert.Equal("18/3", view.CostDiamondLab.text);
            }
        }

        /// <summary>
        /// Each case fails one check while passing the others: 500 coins is below the 1000 the step
        /// costs, 1 stone is below the 2 needed, and role level 9 is not above the sword's +9,
        /// while 12 is.
        /// </summary>
        [Theory]
        [InlineData(500, 12, 20, "Not enough coins.")]
        [InlineData(15800, 12, 1, "Not enough materials.")]
        [InlineData(15800, 9, 20, "Strengthening needs a role level above the piece's.")]
        public void Strengthening_is_refused_without_coins_stones_or_a_role_level_above_the_piece(long coin, int level, int stones, string tip)
        {
            using (GameRun run = new GameRun(server =>
            {
                User(server, coin, level);
                GameRun.Reply(server, 9, 0, Held(StrengthStone, stones));
            }))
            {
                OpenEquipment(run);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_StrengthBtn"));
                Assert.True(Tip(tip));
                // A refused check also keeps the one-key frame from opening.
                Assert.True(Host.Click("UI Root/Equipment/Equipment_OneKeyBtn"));
                Assert.Null(EquipOneKeyStrengthFrame.Instance);
                // Twenty frames give any stray request time to come back; the sword must still be
                // at +9.
                Host.Frames(20);
                Assert.Equal(9, EquipMgr.Instance.GetRoleEquipInfoByIndex(0).powerLv);
            }
        }

        [Fact]
        public void One_key_strengthen_offers_the_levels_that_coins_stones_and_role_level_pay_for()
        {
            using (GameRun run = new GameRun())
            {
                OpenEquipment(run);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_OneKeyBtn"));
                EquipOneKeyStrength offer = EquipOneKeyStrength.Instance;
                // With the default coins, stones and role level 12, the offer runs from +9 to +12,
                // which is as far as the role level allows; its first step matches the single
                // strengthen at 1000 coins and 2 stones.
                Assert.Equal("9", offer.CurRankLab.text);
                Assert.Equal("12", offer.NextRankLab.text);
                Assert.Equal("3300", offer.CoinLab.text);
                Assert.Equal("Strengthen Stone x8", offer.ResLab.text);

                Assert.True(Host.Click("UI Root/EquipOneKeyStrength/EquipOneKeyStrength_Ok"));
                Assert.True(run.RunUntil(() => EquipMgr.Instance.GetRoleEquipInfoByIndex(0).powerLv == 12));
                Assert.Equal("+12", EquipmentItems.Instance.EquipmentItemsList[0].LevelLab.text);
            }
        }

        [Fact]
        public void The_set_award_waits_until_every_piece_reaches_the_rank()
        {
            // All six pieces are worn at +10, which meets the first set rank but not the next.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 12, 0, Worn(10, 10, 10, 10, 10, 10))))
            {
                OpenEquipment(run);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_GetAward"));
                // The first click claims rank 1 once the server answers.
                Assert.True(run.RunUntil(() => EquipMgr.Instance.HasGetAllAwardRank == 1));

                Assert.True(Host.Click("UI Root/Equipment/Equipment_GetAward"));
                // The next rank needs every piece at 20, so the second click is refused with a
                // tip.
                Assert.True(Tip("Every piece must reach level 20 first."));
            }
        }

        [Fact]
        public void Promoting_needs_its_materials_and_asks_for_the_promoted_equipment()
        {
            // After promotion the refreshed set has the first five pieces at their levels and id
            // 910007 in the sixth slot at level 5.
            equip.FindRoleEquipResponse promoted = Worn(9, 4, 3, 3, 2);
            promoted.list.Add(new equip.EquipInfo { item_id = 910007, power_lv = 5 });
            using (GameRun run = new GameRun())
            {
                OpenEquipment(run);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_TabPromote"));
                Assert.Equal("Amber Necklace", Equipment.Instance.promote.CurNameLab.text);
                Assert.Equal("5/5", Equipment.Instance.promote.Res1Val.text);

                // The equipment reply is swapped only now, so opening the screen still used the
                // stored set and the refresh after promoting gets the promoted one.
                GameRun.Reply(run.Server, 12, 0, promoted);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_PromoteBtn"));
                Assert.True(Answered(run, () => EquipMgr.Instance.GetRoleEquipInfoByItemId(910007) != null));
                // Promoting uses up all the star dust the bag held.
                Assert.Equal(0, BagMgr.Instance.GetItemNumById(StarDust));
            }
            // A bag of one book and four star dust does not cover the promotion, so the click is
            // refused.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 9, 0, Held(PromoteBook, 1, StarDust, 4))))
            {
                OpenEquipment(run);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_TabPromote"));
                Assert.True(Host.Click("UI Root/Equipment/Equipment_PromoteBtn"));
                Assert.True(Tip("Not enough materials."));
            }
        }

        [Fact]
        public void Gems_compose_set_upgrade_and_come_out_of_their_sockets()
        {
            using (GameRun run = new GameRun())
            {
                OpenEquipment(run);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_TabSynthesise"));
                Assert.Equal("Fine Ruby", Equipment.Instance.synthesise.NextNameLab.text);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_SynthesiseBtn"));
                // One compose leaves the bag at 2 rubies, and the second compose is refused for
                // lack of materials.
                Assert.True(Answered(run, () => BagMgr.Instance.GetItemNumById(Ruby) == 2));
                Assert.True(Host.Click("UI Root/Equipment/Equipment_SynthesiseBtn"));
                Assert.True(Tip("Not enough materials."));

                global::EquipJewelInlay view = Equipment.Instance.jewelInlay;
                Assert.True(Host.Click("UI Root/Equipment/Equipment_TabJewel"));
                // Setting a gem in socket 1 is checked through the socket's name label, which
                // shows Sapphire and turns empty again once the gem is removed.
                Assert.True(Host.Click("UI Root/Equipment/jewelInlay/setBtn1/setBtn"));
                Assert.True(run.RunUntil(() => view.jewelName[1].text == "Sapphire"));
                Assert.True(Host.Click("UI Root/Equipment/jewelInlay/removeBtn1/removeBtn"));
                Assert.True(Answered(run, () => view.jewelName[1].text == string.Empty));

                Assert.True(Host.Click("UI Root/Equipment/jewelInlay/upBtn0/upBtn"));
                Assert.True(Host.Click("UI Root/EquipJewelUp/EquipJewelUp_Ok"));
                Assert.True(Tip("Not enough materials."));
            }
        }

        [Fact]
        public void A_socket_is_locked_below_its_level_and_needs_a_gem_of_its_kind()
        {
            using (GameRun run = new GameRun(server =>
            {
                // Role level 9 keeps socket 1, which opens at 10, locked, and a bag of only rubies
                // leaves the cap's socket 0 without a gem of its kind.
                User(server, 15800, 9);
                GameRun.Reply(server, 9, 0, Held(Ruby, 5));
            }))
            {
                OpenEquipment(run);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_TabJewel"));
                Assert.True(Host.Click("UI Root/Equipment/jewelInlay/setBtn1/setBtn"));
                Assert.True(Tip("This socket opens at level 10."));
                // Choosing item_2 switches the inlay view to the Leather Cap before socket 0 is
                // tried.
                Assert.True(Host.Click("UI Root/Equipment/jewelInlay/EquipJewelItems/item_2"));
                Assert.Equal("Leather Cap", Equipment.Instance.jewelInlay.nameLab.text);
                Assert.True(Host.Click("UI Root/Equipment/jewelInlay/setBtn0/setBtn"));
                Assert.True(Tip("No gem of this kind in the bag."));
            }
        }

        [Fact]
        public void Refining_feeds_the_chosen_materials_to_the_slot()
        {
            using (GameRun run = new GameRun())
            {
                OpenEquipment(run);
                EquipmentDevour view = Equipment.Instance.devour;
                Assert.True(Host.Click("UI Root/Equipment/Equipment_TabDevour"));
                // The slot starts at 50 of the 200 experience its level needs.
                Assert.True(Answered(run, () => view.expLab.text == "50/200"));
                Assert.True(Host.Click("UI Root/Equipment/devour/resItemCopy_0/selectEvent"));
                Assert.True(Host.Click("UI Root/Equipment/devour/resItemCopy_0/selectEvent"));
                // Each click on the first material adds 50: 50 + 2 × 50 = 150, and the count label
                // shows 2 chosen of the 4 held.
                Assert.Equal("150/200", view.expLab.text);
                Assert.Equal("2/4", Host.Find("UI Root/Equipment/devour/resItemCopy_0").GetComponent<EquipmentDevourResItem>().numbLab.text);

                Assert.True(Host.Click("UI Root/Equipment/Equipment_DevourBtn"));
                // Refining spends the 2 chosen essences, leaving 2, and the slot's experience
                // becomes the 150 the view already previewed.
                Assert.True(Answered(run, () => BagMgr.Instance.GetItemNumById(Essence) == 2));
                Assert.Equal(150, EquipMgr.Instance.GetRoleEquipInfoByIndex(0).devourExp);
                Assert.Equal("150/200", view.expLab.text);
            }
        }

        [Fact]
        public void Gilding_pays_gold_leaf_and_coins_until_the_last_level()
        {
            using (GameRun run = new GameRun(server =>
            {
                // The gild summary puts slot 1 at level 2 and slot 2 at level 5; the test later
                // shows that level 5 is fully gilded.
                equip.GildSummaryResponse gild = new equip.GildSummaryResponse();
                gild.list.Add(new equip.GildInfo { position_type = (equip.PositionType)1, level = 2 });
                gild.list.Add(new equip.GildInfo { position_type = (equip.PositionType)2, level = 5 });
                GameRun.Reply(server, 12, 23, gild);
            }))
            {
                OpenEquipment(run);
                EquipmentGild view = Equipment.Instance.gild;
                Assert.True(Host.Click("UI Root/Equipment/Equipment_TabGild"));
                Assert.True(Answered(run, () => view.lvLab.text == "2"));
                Assert.True(Host.Click("UI Root/Equipment/Equipment_GildBtn"));
                // One gild raises the first tab from 2 to 3, and the materials then fall short for
                // the next.
                Assert.True(Answered(run, () => view.tabLvLab[0].text == "3"));
                Assert.True(Host.Click("UI Root/Equipment/Equipment_GildBtn"));
                Assert.True(Tip("Not enough materials."));

                // The second tab holds the Copper Ring at level 5, so gilding it is refused as
                // fully gilded.
                Assert.True(Host.Click("UI Root/Equipment/gild/tabBtn1/tabBtn"));
                Assert.Equal("Copper Ring", view.nameLab.text);
                Assert.True(Host.Click("UI Root/Equipment/Equipment_GildBtn"));
                Assert.True(Tip("This slot is fully gilded."));
            }
        }

        [Fact]
        public void The_potion_button_drinks_and_with_none_left_offers_a_refill_and_auto_buy()
        {
            // Every potion use is answered with 0 left and 60 seconds until the next one comes
            // back.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 20, 0, new potion.UsePotionResponse { number = 0, escape_time = 60 })))
            {
                run.EnterMainCity();
                // The fight's screen brings the controls.
                App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
                Assert.Equal("5", joystickWarpper.Instance.item.Count.text);

                Assert.True(Host.Click("UI Root/joystick/JoyStick_Medicine"));
                // The count follows the server's reply, going from 5 straight to 0, not counting
                // down by one.
                Assert.True(run.RunUntil(() => App.game.localUserData.MedicineNum == 0));
                Assert.Equal("0", joystickWarpper.Instance.item.Count.text);

                Assert.True(Host.Click("UI Root/joystick/JoyStick_Medicine"));
                // With none left the button opens the refill dialog, whose second title shows the
                // 60 seconds from the reply.
                Assert.NotNull(ResetMedicineFrame.Instance);
                Assert.Equal("The next potion comes back in 60 s.", ResetMedicine.Instance.Title2.text);
                Assert.True(Host.Click("UI Root/ResetMedicine/Check"));
                // The check box turns on auto-buy through a request, hence the wait with Answered.
                Assert.True(Answered(run, () => App.game.localUserData.MedicineAutoPurchase));
                Assert.True(Host.Click("UI Root/ResetMedicine/ResetMedicine_Ok"));
                Assert.True(run.RunUntil(() => ResetMedicineFrame.Instance == null));
                // Confirming the refill closes the dialog and leaves one potion.
                Assert.Equal("1", joystickWarpper.Instance.item.Count.text);
            }
        }

        [Fact]
        public void The_guide_lists_the_rows_of_the_roles_level_and_a_row_opens_its_function()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // The guide opens while an activity it points to runs (the weapon draw).
                Menu(run, "stronger");
                Assert.NotNull(Host.Find("UI Root/IWantStronger"));
                StrengthenItem[] rows = IWantStrongerView.Instance.itemsGroup.itemsPage.items;
                // At the stored role level, row 1 is Gild and row 2 is left blank.
                Assert.Equal("Gild", rows[1].nameLabel.text);
                Assert.Equal(string.Empty, rows[2].nameLabel.text);

                // The clicked row event is sent with argument 3, a row that opens at level 30, so
                // only a tip appears.
                Assert.True(Host.Click("UI Root/IWantStronger/Strengthen_Item_Clicked", "3"));
                Assert.True(Tip("Opens at level 30."));
                Assert.True(Host.Click("UI Root/IWantStronger/itemsGroup/itemsPage/items1/items"));
                // Row 1 opens the equipment screen on its gild tab, shown by the level label
                // reading 2, and closes the guide.
                Assert.True(Answered(run, () => EquipmentFrame.Instance != null && Equipment.Instance.gild.lvLab.text == "2"));
                Assert.Null(IWantStrongerFrame.Instance);
            }
        }

        [Fact]
        public void The_guide_stays_shut_while_none_of_the_activities_it_points_to_runs()
        {
            // Of the stand-in's activities only the first-recharge gift (type 17) runs.
            using (GameRun run = new GameRun(server =>
            {
                // Reads the stored reply for this request and takes its first entry; the banners
                // sit in the body as a JSON string, not as an array.
                JsonNode reply = JsonNode.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(server.RepliesDir, "32-0.json")))[0];
                // Parses that string and keeps the first banner whose type is 17.
                JsonNode gift = JsonNode.Parse((string)reply["body"]["banners"]).AsArray().First(b => (string)b["type"] == "17");
                // DeepClone is needed because a JsonNode that already has a parent cannot be added
                // to a new array; the single banner is serialized back into the reply's banners
                // string.
                GameRun.Reply(server, 32, 0, new battle.ListResponse { banners = new JsonArray(gift.DeepClone()).ToJsonString() });
            }))
            {
                run.EnterMainCity();
                Menu(run, "stronger");
                // With only that banner left, opening the guide menu creates no guide frame.
                Assert.Null(Host.Find("UI Root/IWantStronger"));
            }
        }
    }
}
