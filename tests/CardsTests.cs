/*
 * Drives the card screen (the banquet table) and the partner screen through clicks inside a
 * GameRun. It checks the labels those screens show, the counts CardMgr keeps, and the requests
 * sent under module 24. Every test first enters the main city and opens the card menu through
 * OpenCards; the partner tests also go on through OpenPartners. A test that needs a different
 * server answer passes a setup to the GameRun constructor, which registers a reply for one module
 * and message pair. One test instead swaps an entry in run.Server.Replies while the run is going,
 * and then reopens the menu so that the new reply is requested.
 */
using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    public class CardsTests
    {
        /// <summary>
        /// Returns only once CardFrame exists, so the clicks under "UI Root/Card" that follow have
        /// a screen to land on.
        /// </summary>
        static void OpenCards(GameRun run)
        {
            run.EnterMainCity();
            Menu(run, "card");
            Assert.True(Answered(run, () => CardFrame.Instance != null));
        }

        /// <summary>
        /// Opens the card screen first and then its partner power button, so the partner screen
        /// always opens from the card screen.
        /// </summary>
        static void OpenPartners(GameRun run)
        {
            OpenCards(run);
            Assert.True(Host.Click("UI Root/Card/Card_PartnerPower"));
            Assert.True(Answered(run, () => ProtectPartnerFrame.Instance != null));
        }

        [Fact]
        public void Opens_the_banquet_table_draws_a_card_and_takes_them_all()
        {
            using (GameRun run = new GameRun())
            {
                OpenCards(run);
                // The default replies put two cards on the table: slot 0 holds partner_1001 at
                // level 10, and the diamond banquet (treat item 1) has 3 draws left.
                Assert.Equal(2, CardMgr.Instance.GetCardCount());
                Assert.Equal("partner_1001", Card.Instance.GetItemByIndex(0).IconPlayer.spriteName);
                Assert.Equal("Lv:10", Card.Instance.GetItemByIndex(0).lvl.text);
                Assert.Equal("Diamond banquet", Card.Instance.GetTreatItemByIndex(1).Desc.text);
                Assert.Equal("3", Card.Instance.GetTreatItemByIndex(1).Count.text);

                // Group item "0" is the coin banquet. One draw raises the count from 2 to 3, the
                // new card goes into slot 2 at level 20, and the request carries the COIN type.
                Assert.True(Host.Click("UI Root/Card/Card_ClickGroupItem", "0"));
                Assert.True(Answered(run, () => CardMgr.Instance.GetCardCount() == 3));
                Assert.Equal(card.BanquetsType.COIN, Sent<card.Banquets>(run, 24, 6).type);
                Assert.Equal("Lv:20", Card.Instance.GetItemByIndex(2).lvl.text);
                // The coin banquet opened 4 draws of the next one.
                Assert.Equal("4", Card.Instance.GetTreatItemByIndex(1).Count.text);

                // Taking all of them empties the table. Money item 1 then shows 500, and the level
                // label in slot 0 is blank rather than stale.
                Assert.True(Host.Click("UI Root/Card/Card_All"));
                Assert.True(Answered(run, () => CardMgr.Instance.GetCardCount() == 0));
                // The gold card pays out its coins; the table is blank again.
                Assert.Equal("500", Card.Instance.GetMoneyItemByIndex(1).money.text);
                Assert.Equal(string.Empty, Card.Instance.GetItemByIndex(0).lvl.text);
            }
        }

        [Fact]
        public void A_banquet_is_refused_on_a_full_table_and_without_the_gold_or_diamonds()
        {
            // Holds exactly CardMgr.MaxCard copies of card 1001, so once this answer is loaded
            // IsMaxCard reports true.
            card.FindCardTempResponse full = new card.FindCardTempResponse();
            full.card_ids.AddRange(Enumerable.Repeat(1001, CardMgr.MaxCard));
            using (GameRun run = new GameRun())
            {
                OpenCards(run);
                // These values are set directly on the local user data after the screen is open.
                // That leaves the player 1000 coins short of ten coin draws and 50 diamonds short
                // of a paid draw.
                App.game.localUserData.Coin = 9000;
                App.game.localUserData.Diaminds_Blue = 50;
                // Ten coin draws cost 10000.
                Assert.True(Host.Click("UI Root/Card/Card_ClickTenCard", "0"));
                Assert.Equal("Not enough gold.", Refused());
                // The grand peach banquet has no free draw left, and a paid one costs 100 diamonds.
                Assert.True(Host.Click("UI Root/Card/Card_ClickGroupItem", "4"));
                Assert.Equal("Not enough diamonds.", Refused());

                // Only later reloads of the table see this reply. The test leaves through
                // Card_Back and reopens the card menu so that 24, 2 is asked for again.
                run.Server.Replies[(24, 2)] = new System.Collections.Generic.List<(int, object)> { (GameServer.Server.Id(24, 2), full) };
                Assert.True(Host.Click("UI Root/Card/Card_Back"));
                Menu(run, "card");
                Assert.True(Answered(run, () => CardMgr.Instance.IsMaxCard()));
                Assert.True(Host.Click("UI Root/Card/Card_ClickGroupItem", "0"));
                // Even the coin banquet, which the player can pay for, is refused here, because
                // the full table is checked.
                Assert.Equal("The table is full: take the cards first.", Refused());
            }
        }

        [Fact]
        public void Taking_the_cards_is_refused_when_the_server_keeps_them_all()
        {
            // The answer to taking the cards lists both card ids, 1001 and 9001, as kept.
            card.ExtractCardResponse kept = new card.ExtractCardResponse();
            kept.card_ids.AddRange(new[] { 1001, 9001 });
            // Because the reply for 24, 4 is overridden, the table must stay at two cards with
            // slot 0 unchanged after the dialog appears.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 24, 4, kept)))
            {
                OpenCards(run);
                Assert.True(Host.Click("UI Root/Card/Card_All"));
                Assert.True(Answered(run, () => CommonDialog.Instance != null));
                Assert.Equal("No card could be taken: the partner list is full.", CommonDialog.Instance.lblText.text);
                Assert.Equal(2, CardMgr.Instance.GetCardCount());
                Assert.Equal("Lv:10", Card.Instance.GetItemByIndex(0).lvl.text);
            }
        }

        [Fact]
        public void Puts_a_partner_into_use_powers_one_up_and_levels_it_up()
        {
            using (GameRun run = new GameRun())
            {
                OpenPartners(run);
                // In use first, then by quality: 101, 104, 102, 103; the one in use is picked.
                Assert.Equal(101, CardMgr.Instance.CurPartnerID);
                Assert.Equal("Fox spirit", ProtectPartner.Instance.CurPartnerItem.partnerName.text);
                Assert.Equal("1", ProtectPartner.Instance.prop.qualabel.text);

                // Index 2 in the sorted list is partner 102. The use request therefore moves the
                // in-use mark from 101 to 102, and the change button is hidden afterwards.
                Assert.True(Host.Click("UI Root/ProtectPartner/ProtectPartner_Item", "2"));
                Assert.True(Host.Click("UI Root/ProtectPartner/ProtectPartner_Use"));
                Assert.True(Answered(run, () => CardMgr.Instance.GetUsePartner().severid == 102));
                card.UseCard use = Sent<card.UseCard>(run, 24, 14);
                Assert.Equal(101, use.from_id);
                Assert.Equal(102, use.to_id);
                Assert.False(ProtectPartner.Instance.ChangeEvt.gameObject.activeSelf);

                // Fox spirit 101 uses up 103 and turns into Fox sage.
                Assert.True(Host.Click("UI Root/ProtectPartner/ProtectPartner_Item", "0"));
                // The power-up drops the partner count from 4 to 3, and its request lists only id
                // 103.
                Assert.True(Host.Click("UI Root/ProtectPartner/ProtectPartner_FlyUp"));
                Assert.True(Host.Click("UI Root/FlyUp/FlyUp_Item", "1"));
                Assert.True(Host.Click("UI Root/FlyUp/FlyUp_PowerUp"));
                Assert.True(Answered(run, () => CardMgr.Instance.GetPartnerCount() == 3));
                Assert.Equal(new long[] { 103 }, Sent<card.PowerUp>(run, 24, 12).list);
                Assert.Equal("Fox sage", FlyUp.Instance.AfterPartnerItem.GetComponent<PartnerItem>().partnerName.text);
                Assert.True(Host.Click("UI Root/FlyUp/FlyUp"));

                // It eats 104 (102 is in use) and reaches level 4.
                Assert.True(Host.Click("UI Root/ProtectPartner/ProtectPartner_Swallow"));
                Assert.True(Host.Click("UI Root/Swallow/Swallow_Item", "0"));
                Assert.True(Host.Click("UI Root/Swallow/Swallow_LevelUp"));
                Assert.True(Answered(run, () => CardMgr.Instance.GetPartnerCount() == 2));
                Assert.Equal(new long[] { 104 }, Sent<card.LevelUp>(run, 24, 10).list);
                Assert.Equal("15", Swallow.Instance.prop.explabel.text);
                Assert.True(Host.Click("UI Root/Swallow/Swallow"));
                Assert.Equal("4/20", ProtectPartner.Instance.prop.lvlabel.text);
                // With two partners left, the third slot of the list is deactivated.
                Assert.False(ProtectPartner.Instance.PartnerObjsController.items[2].gameObject.activeSelf);
            }
        }

        [Fact]
        public void A_level_up_needs_a_partner_to_eat_and_room_below_the_level_limit()
        {
            // Only two partners: 101 in use at level 10, and 102 at level 1 as the one to consume.
            card.FindCardInfoResponse partners = new card.FindCardInfoResponse();
            partners.list.Add(new card.FindCardInfoResponse.CardInfo { id = 101, card_id = 1001, level = 10, is_use = true });
            partners.list.Add(new card.FindCardInfoResponse.CardInfo { id = 102, card_id = 1002, level = 1 });
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 24, 8, partners)))
            {
                OpenPartners(run);
                Assert.True(Host.Click("UI Root/ProtectPartner/ProtectPartner_Swallow"));
                // Both refusals arrive before any request is sent. The first comes because nothing
                // is picked yet; the second comes once item 0 is picked, because 101 at level 10
                // counts as at its limit here.
                Assert.True(Host.Click("UI Root/Swallow/Swallow_LevelUp"));
                Assert.Equal("Pick a partner to use up first.", Refused());
                Assert.True(Host.Click("UI Root/Swallow/Swallow_Item", "0"));
                Assert.True(Host.Click("UI Root/Swallow/Swallow_LevelUp"));
                Assert.Equal("This partner is at its level limit.", Refused());
            }
        }
    }
}
