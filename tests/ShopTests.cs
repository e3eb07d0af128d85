/*
 * These tests play the game through its UI against a test server, one GameRun per test, disposed
 * by the using block. Each test enters the main city, clicks widgets by their "UI Root" paths, and
 * uses RunUntil to wait until a request of a given package/sub id has been sent the expected
 * number of times and answered. It then checks label texts and the fields of the message the
 * client sent. The unqualified SentCount, Sent, Tips, Menu and Reply calls come through the static
 * import of GameRun. Several tests change the local user data or the server's canned replies
 * mid-run to reach a refused branch, then assert that the request count did not grow.
 */
using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    public class ShopTests
    {
        /// <summary>Signs in and touches a main city button ("Area1/shop").</summary>
        static void Open(GameRun run, string button)
        {
            // Entering the city comes first because the button path lives under MainCityFunc;
            // Assert.True makes a wrong path fail here, not later as a wait that never ends.
            run.EnterMainCity();
            Assert.True(Host.Click("UI Root/MainCityFunc/" + button + ""));
        }

        /// <summary>The count-th request of the id went out and its answer came (the wait ended); the activities (32-0) go once at sign-in.</summary>
        static bool Answered(GameRun run, int package, int sub, int count = 1)
        {
            // The count must match exactly, so once a second request of the same id goes out, a
            // wait for the first stops being true; that is why tests that reopen a screen pass 2.
            // The islock check keeps the wait going while the connecting lock still holds after
            // the send.
            return SentCount(run, package, sub) == count && !ConnectingFrame.islock;
        }

        static string Text(string path)
        {
            // The call is qualified with GameRun because this class's own Text(string) hides the
            // statically imported one; unqualified, the call would bind to this method and recurse
            // without end.
            return GameRun.Text("UI Root/" + path);
        }

        /// <summary>A button by path; "Event:Tag" gives the tag its row sets.</summary>
        static void Click(string path)
        {
            // Only the part after the first colon is passed on, so "RechargeTap/RechargeTap_Tab:2"
            // clicks the tab with "2", and a path without a colon passes null.
            string[] p = path.Split(':');
            Assert.True(Host.Click("UI Root/" + p[0], p.Length > 1 ? p[1] : null));
        }

        [Fact]
        public void Opens_the_shop_and_buys_two_of_a_limited_item()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area1/shop");
                // 27-0 is the shop list request sent when the shop opens; every label read below
                // depends on its answer.
                Assert.True(run.RunUntil(() => Answered(run, 27, 0)));
                Assert.Equal("Gems", Text("Shop/tag2/name"));
                Assert.Equal("3 left today", Text("Shop/objCot/item0/restrictLab"));
                // The ruby's 333 diamonds at 80 percent.
                Assert.Equal("266", Text("Shop/objCot/item2/priceLab"));
                Assert.Equal("20% off", Text("Shop/objCot/item2/discountLab"));
                // The coin before the buy; the two checks after the purchase show it drop by 100
                // to 15700.
                Assert.Equal("15800", Text("Shop/res0/num"));

                Click("Shop/objCot/item0/buttonEvent");
                // One Add raises the quantity from the dialog's start to the two that the sent Buy
                // carries.
                Click("ShopItemBuyConfirm/ShopItemBuyConfirm_Add");
                Assert.Equal("200", Text("ShopItemBuyConfirm/priceLab"));
                Click("ShopItemBuyConfirm/ShopItemBuyConfirm_Buy");
                // GameRun.Answered is named explicitly because the local Answered overload hides
                // it; this form waits on a predicate instead of a request id.
                Assert.True(GameRun.Answered(run, () => App.game.localUserData.Coin == 15700 && Host.Find("UI Root/ShopItemBuyConfirm") == null));
                shop.Buy buy = Sent<shop.Buy>(run, 27, 2);
                // The fields are compared in the order id, number, shop_type, so item 1 is bought
                // two at a time from shop type 1.
                Assert.Equal(new[] { 1, 2, 1 }, new[] { buy.id, buy.number, buy.shop_type });
                Assert.Equal("2 left today", Text("Shop/objCot/item0/restrictLab"));
                // Both the main player panel and the shop's resource label must be refreshed from
                // the same coin value.
                Assert.Equal("15700", Text("MainPlayerInfo/coin"));
                Assert.Equal("15700", Text("Shop/res0/num"));
            }
        }

        [Fact]
        public void A_buy_needs_the_items_VIP_level_and_the_price_and_stops_at_what_is_left()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area1/shop");
                Assert.True(run.RunUntil(() => Answered(run, 27, 0)));
                // The scroll wants VIP 2; the player has VIP 1.
                Click("Shop/objCot/item1/buttonEvent");
                // The VIP check refuses on the client: a tip is shown and no confirm dialog opens.
                Assert.Contains("VIP 2 is needed to buy this item", Tips());
                Assert.Null(Host.Find("UI Root/ShopItemBuyConfirm"));

                Click("Shop/objCot/item0/buttonEvent");
                // Four Adds would take the quantity past the limit, but the unit label stops at 3,
                // the count left today.
                for (int i = 0; i < 4; i++) Click("ShopItemBuyConfirm/ShopItemBuyConfirm_Add");
                Assert.Equal("3", Text("ShopItemBuyConfirm/unitLab"));
                Click("ShopItemBuyConfirm/ShopItemBuyConfirm");
                // One frame runs so the dialog closed on the line before is gone before the next
                // item is clicked.
                Host.Frames(1);

                // 266 diamonds; the player has 260.
                Click("Shop/objCot/item2/buttonEvent");
                Click("ShopItemBuyConfirm/ShopItemBuyConfirm_Buy");
                Assert.Contains("You do not have enough to pay for it", Tips());
                // Refused for price on the client, so no 27-2 buy request was sent at all.
                Assert.Equal(0, SentCount(run, 27, 2));
            }
        }

        [Fact]
        public void The_server_opens_the_secret_shop_for_a_while_and_a_buy_needs_the_diamonds()
        {
            using (GameRun run = new GameRun())
            {
                // No menu button is clicked here; the secret shop button appears from the menu
                // reply alone.
                run.EnterMainCity();
                // The menu reply gave the secret shop an hour.
                Assert.True(run.RunUntil(() => MainCityFunc.Instance.SecretShop.gameObject.activeSelf));
                // The pushed 27-10 notice sets 600 seconds, which the town button shows as
                // "10:00".
                run.Server.Push(GameServer.Server.Id(27, 10), new shop.KakaoStoreNotice { timeout = 600 });
                Assert.True(run.RunUntil(() => MainCityFunc.Instance.SecretShop.Countdown.text == "10:00"));
                // 27-7 is the secret shop's list request.
                Assert.True(run.RunUntil(() => Answered(run, 27, 7)));
                Assert.Equal("Ruby", Text("SecretShop/objCot/item0/nameLab"));
                // Both count down alike from the time pushed, however long the list took; the town's button opens the shop.
                Assert.True(run.RunUntil(() => Text("SecretShop/timeLab") == "00:09:50"));
                Assert.Equal("09:50", MainCityFunc.Instance.SecretShop.Countdown.text);
                Click("SecretShop/SecretShop");
                Click("MainCityFunc/SecretShop/Button");
                // Closing the frame and reopening it from the town button sends 27-7 a second
                // time.
                Assert.True(run.RunUntil(() => Answered(run, 27, 7, 2)));

                // The refusal at 100 and the buy at 120 place the item's price above 100 and at
                // most 120.
                App.game.localUserData.Diaminds_Blue = 100;
                Click("SecretShop/objCot/item0/buttonEvent");
                Assert.Contains("You do not have enough to pay for it", Tips());
                // The refused buy sends no 27-9.
                Assert.Equal(0, SentCount(run, 27, 9));
                App.game.localUserData.Diaminds_Blue = 120;
                Click("SecretShop/objCot/item0/buttonEvent");
                Assert.True(run.RunUntil(() => Answered(run, 27, 9)));
                // Item 0 of the secret shop is sent as id 1.
                Assert.Equal(1, Sent<shop.KakaoStoreBuy>(run, 27, 9).id);
            }
        }

        [Fact]
        public void Orders_a_diamond_pack_that_is_credited_only_once_the_store_has_paid()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area1/recharge");
                // The VIP reply comes first and ends the wait too.
                Assert.True(run.RunUntil(() => Answered(run, 29, 0) && App.game.guiMgr.getFrame("Recharge") != null));
                // VIP 1 with 40 of the 100 experience to VIP 2.
                Assert.Equal("40/100", Text("Recharge/expvalue"));
                // 100 needed minus 40 had gives the 60 shown.
                Assert.Equal("60", Text("Recharge/needrechargenum"));
                // Host.Show returns a text dump of the frame in which each label appears as its
                // name and quoted text.
                Assert.Contains("priceLabel \"30 USD\"", Host.Show("UI Root/Recharge"));
                // The path matches the first cloned recharge row; its pack is 60 diamonds for 6
                // USD.
                Click("Recharge/CopyItem(Clone)/bg");
                Assert.Equal("60 diamonds", Text("RechargeBuy/Obj0_1"));
                Assert.Equal("6 USD", Text("RechargeBuy/Obj0_2"));

                Click("RechargeBuy/RechargeBuy_Sure");
                Assert.True(run.RunUntil(() => Answered(run, 29, 2) && Host.Find("UI Root/RechargeBuy") == null));
                // The order request 29-2 carries the pack as buy_id 1.
                Assert.Equal(1, Sent<payment.CreateOrder>(run, 29, 2).buy_id);
                // No store pays on this machine: the order stays open.
                Assert.Contains("Log: no payment SDK, order order-1 stays unpaid", run.Log);
                Host.Frames(20);
                // Twenty frames pass with no effect frame, so nothing is credited before the
                // server's result.
                Assert.Null(RechargeEffectFrame.Instance);

                PlatformHelper.Answer(PLATFORM_CALLBACK_FUN.RECHARGE, null);
                // After the platform's recharge callback the connecting lock is on, so the client
                // waits for the server's pay result.
                Assert.True(ConnectingFrame.islock);
                run.Server.Push(GameServer.Server.Id(29, 13), new payment.PayResultResponse { order_id = "order-1", buy_id = 1, diamond = 66, total = 326 });
                // The pushed 29-13 result opens the effect frame and makes the client send the VIP
                // request 29-0 a second time.
                Assert.True(GameRun.Answered(run, () => RechargeEffectFrame.Instance != null && SentCount(run, 29, 0) == 2));
                // The effect shows the credited diamond field, 66, not the total of 326.
                Assert.Equal("66", RechargeEffect.Instance.val.text);
            }
        }

        [Fact]
        public void The_VIP_button_opens_the_VIP_tab_where_a_reached_levels_gift_is_taken()
        {
            using (GameRun run = new GameRun())
            {
                // The gift list is made anew by the gift reply, which follows the VIP reply.
                VipItemInfo before = VipMgr.Instance.GetVipItemByLevel(1);
                Open(run, "Area1/vip");
                // The wait ends once the lookup for level 1 returns an item other than the one
                // taken before opening.
                Assert.True(GameRun.Answered(run, () => VipMgr.Instance.GetVipItemByLevel(1) != before));
                // Level 1 is reached, so its gift page shows the active receive button.
                Assert.True(Vip.Instance.receiveBtn.activeSelf);
                Assert.Equal("VIP1", Text("Vip/levelLab"));
                Assert.Equal("40/100", Text("Vip/expLab"));

                Click("Vip/Vip_Right");
                Assert.Equal("VIP 2 gift", Text("Vip/pageLab"));
                Assert.True(Vip.Instance.cantReceiveBtn.activeSelf);
                Click("Vip/Vip_Receive");
                // On the level 2 page only the can't-receive button is active, and Receive sends
                // no 25-11.
                Assert.Equal(0, SentCount(run, 25, 11));

                Click("Vip/Vip_Left");
                Click("Vip/Vip_Receive");
                Assert.True(run.RunUntil(() => Answered(run, 25, 11)));
                Assert.True(Vip.Instance.receivedBtn.activeSelf);
                // Going back to level 1 and receiving sends 25-11 with level 1 and switches to the
                // received button.
                Assert.Equal(1, Sent<gift.ReceiveVipGift>(run, 25, 11).level);
            }
        }

        [Fact]
        public void A_privilege_card_is_ordered_and_shows_its_days_once_paid()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area1/recharge");
                // The VIP reply comes first and ends the wait too.
                Assert.True(run.RunUntil(() => Answered(run, 29, 0) && App.game.guiMgr.getFrame("Recharge") != null));
                // Tag "2" selects the privilege card tab, which requests the card data with 25-36.
                Click("RechargeTap/RechargeTap_Tab:2");
                Assert.True(run.RunUntil(() => Answered(run, 25, 36)));
                Assert.Equal("12 days left", Text("Privileged/dayLab"));
                Assert.Equal("18 USD", Text("Privileged/cost2"));
                // Tag "1" switches to the gold card, which the player does not hold, hence 0 days.
                Click("Privileged/Privileged_Btn:1");
                Assert.Equal("Gold privilege card", Text("Privileged/topLab"));
                Assert.Equal("0 days left", Text("Privileged/dayLab"));

                Click("Privileged/Privileged_Buy:1");
                Assert.Equal("Buy Gold card for 30 days?", Text("Privileged/hintDesc"));
                Click("Privileged/Privileged_Hint_Buy");
                Assert.True(run.RunUntil(() => Answered(run, 29, 2)));
                // The card order goes through the same 29-2 request as a diamond pack, with buy_id
                // 5.
                Assert.Equal(5, Sent<payment.CreateOrder>(run, 29, 2).buy_id);

                PlatformHelper.Answer(PLATFORM_CALLBACK_FUN.RECHARGE, null);
                // Only the pushed 29-14 response updates the card's days label and shows the tip.
                run.Server.Push(GameServer.Server.Id(29, 14), new payment.PrivilegeCardBuyResponse { card_id = 2, day = 30 });
                Assert.True(GameRun.Answered(run, () => Text("Privileged/dayLab") == "30 days left"));
                Assert.Contains("You got Gold card for 30 days", Tips());
            }
        }

        [Fact]
        public void The_activity_list_opens_the_first_recharge_gift_and_the_level_ranking()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area1/Activity");
                // Waits for the second 32-0, the one the Activity button sends.
                Assert.True(run.RunUntil(() => Answered(run, 32, 0, 2)));
                // The coin dungeon's order number, 10, is the largest, so it is the first row.
                Assert.Equal(ActivityList.Instance.activityItem.transform.localPosition, Host.Find("UI Root/ActivityList/activity13,8").transform.localPosition);
                // Row names carry two numbers after "activity"; the tests address each row by its
                // name.
                Assert.Equal("x2", Text("ActivityList/activity18,5/rate"));
                Assert.Equal("12:00-14:00", Text("ActivityList/activity15,3/openTime"));

                Click("ActivityList/activity17,4/join");
                Assert.True(run.RunUntil(() => Answered(run, 25, 26)));
                Assert.Equal("Ruby x1\nGold x10000", Text("NewPackage/rewardLab"));
                Click("NewPackage/NewPackage_Receive");
                // Receiving sends 29-4 and closes the package frame while the activity list stays
                // open.
                Assert.True(run.RunUntil(() => Answered(run, 29, 4) && NewPackageFrame.Instance == null));
                Assert.True(App.game.guiMgr.getFrame("ActivityList").Active);

                Click("ActivityList/activity18,5/join");
                // The level ranking is loaded by 25-47.
                Assert.True(run.RunUntil(() => Answered(run, 25, 47)));
                Assert.Equal("Bryn", Text("ActivityLevelRank/rank2/name"));
                // Aki is not on the list.
                Assert.Equal("12", Text("ActivityLevelRank/selfItem/level"));
                Assert.Equal("The ten highest levels when the ranking ends win the rewards below", Text("ActivityLevelRank/instructionLab"));
                // The instruction button opens a frame whose first two gift titles name the ranks
                // they reward.
                Click("ActivityLevelRank/ActivityLevelRank_instruction");
                Assert.Equal("First place", Text("ActivityRewardInstruction/controller/gift0/titleLab"));
                Assert.Equal("Rank 2 to 10", Text("ActivityRewardInstruction/controller/gift1/titleLab"));
            }
        }

        [Fact]
        public void A_recharge_activity_gives_a_reached_gift_and_the_growth_fund_names_what_is_missing()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area1/Activity");
                Assert.True(run.RunUntil(() => Answered(run, 32, 0, 2)));
                Click("ActivityList/activity19,6/join");
                Assert.True(run.RunUntil(() => Answered(run, 25, 26)));
                // The gift list is read as one dump so the checks below need no row paths.
                string gifts = Host.Show("UI Root/Activity/controller");
                Assert.Contains("warningLab \"yichong30haixu70\"", gifts);
                Assert.Contains("nameLab \"Gold\"", gifts);

                // The first gift's take button sends its reward id.
                Click("Activity/controller/gift(Clone)/receiveEvent");
                // Taking the gift sends 25-30 and then requests the activity data 25-26 again.
                Assert.True(run.RunUntil(() => Answered(run, 25, 26, 2)));
                gift.ActivityButtonClick click = Sent<gift.ActivityButtonClick>(run, 25, 30);
                // The subject's activity_id is 6 and its type, cast to int, is 19, matching the
                // row name "activity19,6".
                Assert.Equal(new[] { 6, 19, 1 }, new[] { click.subject.activity_id, (int)click.subject.type, click.reward_id });

                // VIP 3 needs 1400 experience (VIP 1's 40 and VIP 0's 10 are had); 1000 diamonds, 260 had.
                Click("Activity/Activity_Recharge");
                // Worked numbers: 1400 - (40 + 10) = 1350 experience and 1000 - 260 = 740
                // diamonds, loaded by 10-9.
                Assert.True(run.RunUntil(() => Answered(run, 10, 9)));
                Assert.Equal("1350 VIP experience missing", Text("Activity/growthFund/uncompleteLab1"));
                Assert.Equal("740 diamonds missing", Text("Activity/growthFund/uncompleteLab2"));
                Click("Activity/Activity_Close");
                // Closing the activity returns to the list, which is still active.
                Assert.True(App.game.guiMgr.getFrame("ActivityList").Active);
            }
        }

        [Fact]
        public void A_weapon_draw_shows_its_prize_and_ten_are_refused_without_the_diamonds()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area1/Activity");
                Assert.True(run.RunUntil(() => Answered(run, 32, 0, 2)));
                Click("ActivityList/activity15,3/join");
                Assert.True(run.RunUntil(() => Answered(run, 25, 32)));
                Assert.Equal("Weapon festival", Text("OpenTreasure/nameLab"));
                // The resource label shows the 260 diamonds the player holds.
                Assert.Equal("260", Text("OpenTreasure/resLab"));
                // The prizes of the player's class, by name.
                Assert.Equal("Ruby, Potion", Text("OpenTreasure/itemsLab"));

                Click("OpenTreasure/OpenTreasure_One");
                Assert.True(run.RunUntil(() => Answered(run, 25, 34)));
                Assert.Equal("Ruby", Text("OpenTreasureEffect/rewards/reward0/Name"));
                // One draw sends 25-34 with id 3, and the prize is shown in the effect frame.
                Assert.Equal(3, Sent<gift.ReceiveLucky>(run, 25, 34).id);

                Click("OpenTreasure/OpenTreasure_Ten");
                Assert.Contains("You do not have enough to draw", Tips());
                // Ten draws are refused on the client; the 25-34 count stays at the one draw.
                Assert.Equal(1, SentCount(run, 25, 34));
            }
        }

        [Fact]
        public void Target_and_login_gifts_are_taken_and_a_recharge_gift_waits_for_a_recharge()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area5/targetGift");
                Assert.True(run.RunUntil(() => Answered(run, 25, 5)));
                // Progress is shown as current over target, here 12 over 10, so the gift can be
                // taken.
                Assert.Equal("12/10", Text("TargetGift/Trans/gift0/txtLab2"));
                Click("TargetGift/Trans/gift0/buttonEvent");
                Assert.True(run.RunUntil(() => Answered(run, 25, 7)));
                // Taking the target gift sends 25-7 with id 1; the same row then shows another
                // target text.
                Assert.Equal(1, Sent<gift.TargetCollect>(run, 25, 7).id);
                Assert.Equal("Reach level 20", Text("TargetGift/Trans/gift0/txtLab1"));
                Click("TargetGift/TargetGift");

                // VIP is set to 0 before the login gift opens, which leads to the refusal of the
                // recharge gift below.
                App.game.localUserData.Vip = 0;
                Menu(run, "loginGift");
                Assert.True(run.RunUntil(() => Answered(run, 25, 1)));
                Assert.Equal("Gold", Text("CumulativeLandGift/vipGift1/vipGift/nameLab"));
                Click("CumulativeLandGift/CumulativeLandGift_VipReceive");
                Assert.Contains("Recharge once to take the recharge gifts", Tips());
                // The refusal sends no 25-3.
                Assert.Equal(0, SentCount(run, 25, 3));

                // Day 2's free gift is reached.
                Click("CumulativeLandGift/tag1/buttonEvent");
                // Tag 1 selects day 2, whose free gift is reached.
                Click("CumulativeLandGift/CumulativeLandGift_FreeReceive");
                Assert.True(run.RunUntil(() => Answered(run, 25, 3)));
                Assert.Equal(Vector3.one, CumulativeLandGift.Instance.freeReceived.localScale);
                gift.Receive receive = Sent<gift.Receive>(run, 25, 3);
                Assert.Equal(2, receive.days);
                // The free gift is sent as day 2 with is_vip false, and its received mark is
                // scaled to one.
                Assert.False(receive.is_vip);
            }
        }

        [Fact]
        public void Signs_in_once_a_day()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area1/sign");
                Assert.True(run.RunUntil(() => Answered(run, 25, 17)));
                Assert.Equal("Sign-in of month 5", Text("Sign/monthLab"));
                Assert.True(SignView.Instance.transform.Find("day3/signed").gameObject.activeSelf);
                // Day 3 shows as signed and day 4 as today, before today's sign-in.
                Assert.True(SignView.Instance.transform.Find("day4/today").gameObject.activeSelf);

                Click("Sign/Sign_Sign");
                Assert.True(run.RunUntil(() => Answered(run, 25, 19)));
                Assert.True(SignView.Instance.transform.Find("day4/signed").gameObject.activeSelf);
                Click("Sign/Sign_Sign");
                Assert.Contains("You have signed in today", Tips());
                // A second sign-in on the same day is refused with a tip, so 25-19 went out once.
                Assert.Equal(1, SentCount(run, 25, 19));
            }
        }

        [Fact]
        public void The_lucky_cat_pays_once_and_the_gold_god_draws_while_draws_are_left()
        {
            // The constructor's callback registers a canned 25-41 answer with zero draws left,
            // which the gold god part uses first.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 25, 41, new gift.GoldDrawShowResponse { daily_count = 0, position = 4 })))
            {
                Open(run, "Area5/luckyCat");
                Assert.True(run.RunUntil(() => Answered(run, 25, 21)));
                Assert.Equal("Lucky cat level 2", Text("LuckyCat/levelLab"));
                Click("LuckyCat/LuckyCat_Gold");
                Assert.True(run.RunUntil(() => Answered(run, 25, 23)));
                Assert.Equal("The cat gave x3", Text("LuckyCat/resultLab"));
                Assert.Equal(gift.CatType.GOLD, Sent<gift.CatPurchase>(run, 25, 23).type);
                // The gold purchase hides its button, so the second click sends nothing.
                Assert.False(LuckyCat.Instance.goldBtn.activeSelf);
                Click("LuckyCat/LuckyCat_Gold");
                Assert.Equal(1, SentCount(run, 25, 23));

                Menu(run, "goldDraw");
                Assert.True(run.RunUntil(() => Answered(run, 25, 41)));
                Assert.Equal("0 draws left today", Text("LuckyRunner/countLab"));
                Click("LuckyRunner/LuckyRunner_Draw");
                Assert.Contains("No draws left today", Tips());
                // With zero draws the draw is refused on the client and 25-43 is not sent.
                Assert.Equal(0, SentCount(run, 25, 43));

                // Removing the canned reply from the tuple-keyed table lets the next 25-41 get the
                // server's other answer, with three draws.
                run.Server.Replies.TryRemove((25, 41), out _);
                Click("LuckyRunner/LuckyRunner");
                Menu(run, "goldDraw");
                Assert.True(run.RunUntil(() => Answered(run, 25, 41, 2)));
                Assert.Equal("3 draws left today", Text("LuckyRunner/countLab"));
                Click("LuckyRunner/LuckyRunner_Draw");
                Assert.True(run.RunUntil(() => Answered(run, 25, 43)));
                Assert.Equal("2 draws left today", Text("LuckyRunner/countLab"));
                Assert.Equal("2", Text("LuckyRunner/positionLab"));
                // The gold shows once the reels have stopped on its digits; then the next draw goes.
                Assert.Equal(string.Empty, Text("LuckyRunner/goldLab"));
                // The gold label is empty right after the draw and fills in later, once the reels
                // stop.
                Assert.True(run.RunUntil(() => Text("LuckyRunner/goldLab") == "1888"));
                Click("LuckyRunner/LuckyRunner_Draw");
                Assert.True(run.RunUntil(() => Answered(run, 25, 43, 2)));
                // The next draw sends a second 25-43 and empties the gold label again.
                Assert.Equal(string.Empty, Text("LuckyRunner/goldLab"));
            }
        }

        [Fact]
        public void A_lucky_card_turns_free_then_costs_diamonds_after_a_reset()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area5/raffle");
                Assert.True(run.RunUntil(() => Answered(run, 39, 1)));
                Assert.Equal("Arin won Ruby", Text("Raffle/newsLab"));
                Assert.Equal("Free", Text("Raffle/costLab"));
                Click("Raffle/card3");
                Assert.True(run.RunUntil(() => Answered(run, 39, 2)));
                Assert.Equal("Ruby", Text("Raffle/card3/prize"));
                // The turned card is sent as position 3, and the news label changes after the
                // turn.
                Assert.Equal(3, Sent<lucky.LuckyCardClick>(run, 39, 2).position);
                Assert.Equal("Aki won Ruby", Text("Raffle/newsLab"));

                Click("Raffle/Raffle_Reset");
                Assert.True(run.RunUntil(() => Answered(run, 39, 3)));
                // One frame runs so the cost label is refreshed after the reset.
                Host.Frames(1);
                // StartsWith is used because the countdown's seconds keep changing.
                Assert.StartsWith("20 diamonds a card, free in 00:09", Text("Raffle/costLab"));
                Assert.Equal(string.Empty, Text("Raffle/card3/prize"));
                // With 10 diamonds, below the 20 a card costs, the turn is refused and 39-2 stays
                // at one.
                App.game.localUserData.Diaminds_Blue = 10;
                Click("Raffle/card1");
                Assert.Contains("You do not have enough diamonds", Tips());
                Assert.Equal(1, SentCount(run, 39, 2));
            }
        }

        [Fact]
        public void The_god_tree_is_harvested_and_a_blessers_tree_is_blessed_once()
        {
            // Another player's tree page, registered as the 38-7 answer once the own tree has
            // loaded.
            homeland.TreePageResponse arin = new homeland.TreePageResponse { role_id = 901, nickname = "Arin", level = 2, bless = 3, bless_need = 10, product = 1, product_need = 20 };
            using (GameRun run = new GameRun())
            {
                Open(run, "Area5/godTree");
                Assert.True(run.RunUntil(() => Answered(run, 38, 7)));
                Assert.Equal("6/20", Text("GodTree/treeBarCtr/numLabel"));
                Assert.Equal("Your tree gave 6 produce", Text("GodTree/logItemsCtr/log0"));
                Click("GodTree/GodTree_Harvest");
                Assert.True(run.RunUntil(() => Answered(run, 38, 11)));
                // Harvesting with 38-11 takes the 6 produce and resets the bar to 0 of 20.
                Assert.Equal("0/20", Text("GodTree/treeBarCtr/numLabel"));
                Click("GodTree/GodTree_Harvest");
                // A second harvest sends nothing.
                Assert.Equal(1, SentCount(run, 38, 11));

                GameRun.Reply(run.Server, 38, 7, arin);
                Click("GodTree/logItemsCtr/log1");
                Assert.True(run.RunUntil(() => Answered(run, 38, 7, 2)));
                Assert.Equal("Arin", Text("GodTree/playerName"));
                // Clicking the log row requests that player's page by role_id.
                Assert.Equal(901, Sent<homeland.TreePage>(run, 38, 7).role_id);
                Click("GodTree/GodTree_Bless");
                Assert.True(run.RunUntil(() => Answered(run, 38, 9)));
                // One blessing moves the bar from the page's 3 to 5 of 10 and swaps in the
                // disabled bless button.
                Assert.Equal("5/10", Text("GodTree/blessBarCtr/numLabel"));
                Assert.True(GodTree.Instance.blessBtnDisAct.gameObject.activeSelf);
                Click("GodTree/GodTree_Bless");
                // The second bless sends nothing.
                Assert.Equal(1, SentCount(run, 38, 9));
            }
        }

        [Fact]
        public void Takes_the_daily_stamina_and_redeems_a_gift_code_but_not_an_empty_one()
        {
            using (GameRun run = new GameRun())
            {
                Open(run, "Area5/dailyStamina");
                // The stamina frame opens without a server wait.
                Assert.NotNull(ReceiveStaminaFrame.Instance);
                Assert.Equal("12-14  18-20", Text("ReceiveStamina/period"));
                Click("ReceiveStamina/ReceiveStamina_Receive");
                // Receiving sends 25-15 and closes the frame.
                Assert.True(run.RunUntil(() => Answered(run, 25, 15) && ReceiveStaminaFrame.Instance == null));
                Assert.Contains("You got 60 stamina", Tips());

                Menu(run, "activeCode");
                Assert.NotNull(ActiveCodeFrame.Instance);
                // Only spaces are typed; the code treats this as empty, opens a dialog and sends
                // no 25-13.
                Assert.True(Host.Type("UI Root/ActiveCode/input", "  "));
                Click("ActiveCode/ActiveCode_Sure");
                Assert.Equal("Enter a gift code", CommonDialog.Instance.lblText.text);
                Assert.Equal(0, SentCount(run, 25, 13));
                // The dialog is closed before the next code is typed.
                Click("CommonDialog/CommonDialog_Sure");

                Assert.True(Host.Type("UI Root/ActiveCode/input", "GIFT2024"));
                Click("ActiveCode/ActiveCode_Sure");
                Assert.True(run.RunUntil(() => Answered(run, 25, 13)));
                // After the answer the input field is cleared, and the typed code is sent
                // unchanged as the key.
                Assert.Equal(string.Empty, ActiveCode.Instance.input.value);
                Assert.Equal("GIFT2024", Sent<gift.CdKey>(run, 25, 13).key);
            }
        }
    }
}
