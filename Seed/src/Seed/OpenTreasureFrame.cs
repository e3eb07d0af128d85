/*
 * Holds the equipment draw activity's data, which other code writes into the public fields, and
 * drives the OpenTreasure view. Init fills the view from those fields. ResponseFindLucky records
 * the free state for the kind of draw the server answered about. Update counts the free time down
 * and asks once for the state when it runs out, and Draw checks the price unless the draw is free.
 * UpdateUseInfo is also called by OpenTreasureEffectFrame after each draw, so the counts follow
 * the player's holdings.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The equipment draw ("OpenTreasure"): one or ten draws for diamonds (the activity's draw
    /// while an activity runs) or for resources. A draw is free while the server says so and its
    /// free time has run out; when the time runs out the state is asked again once.
    /// </summary>
    class OpenTreasureFrame : GUIFrame
    {
        public static OpenTreasureFrame Instance = null;

        public int currency;
        public int one_price;
        public int ten_price;
        public string base_pic = string.Empty;
        public long begin_date;
        public long end_date;
        public string summary = string.Empty;
        public string describe = string.Empty;
        public string itemsList = string.Empty;
        public string actName = string.Empty;
        public string oneDrop = string.Empty;
        public string tenDrop = string.Empty;
        public int activityId;
        /// <summary>
        /// Seconds until the next free draw, counted down in Update; at or below 0 a free draw can
        /// be taken.
        /// </summary>
        public float RemainTime;
        /// <summary>
        /// 0 until the state query is sent and 1 after it; nothing in this class sets it back to 0.
        /// </summary>
        public int NeedRefreshTime;
        public int remainLuckTime;

        /// <summary>
        /// Covers only the diamond or activity draw; the resource draw's free state goes to the
        /// view alone.
        /// </summary>
        private bool isFree;
        /// <summary>
        /// The draw kind Update asks about when the free time runs out: the last kind the server
        /// answered for.
        /// </summary>
        private MsgGift.OpenTreasureTypeE findType = MsgGift.OpenTreasureTypeE.EquipActivity;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<OpenTreasureFrame>("OpenTreasure");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("OpenTreasure_One", OpenTreasure_One);
            App.game.guiMgr.RegisterEvent("OpenTreasure_Ten", OpenTreasure_Ten);
            App.game.guiMgr.RegisterEvent("OpenTreasure_ResOne", OpenTreasure_ResOne);
            App.game.guiMgr.RegisterEvent("OpenTreasure_ResTen", OpenTreasure_ResTen);
            App.game.guiMgr.RegisterCloseEvent("OpenTreasure", OpenTreasure_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("OpenTreasure_One");
            App.game.guiMgr.UnRegisterEvent("OpenTreasure_Ten");
            App.game.guiMgr.UnRegisterEvent("OpenTreasure_ResOne");
            App.game.guiMgr.UnRegisterEvent("OpenTreasure_ResTen");
            App.game.guiMgr.UnRegisterCloseEvent("OpenTreasure");
        }

        /// <summary>
        /// Shows the activity: name, dates, texts, prices and the prizes of the player's class.
        /// </summary>
        public void Init()
        {
            OpenTreasure view = OpenTreasure.Instance;
            view.basePic.SetTexture(base_pic);
            view.nameLab.text = actName;
            System.DateTime begin = TimeMgr.FormatStamp(begin_date);
            System.DateTime end = TimeMgr.FormatStamp(end_date);
            // The text with id 21000000 is filled with the begin month and day, then the end month
            // and day.
            view.timeLab.text = App.game.multiLangMgr.GetText(21000000, begin.Month, begin.Day, end.Month, end.Day);
            view.summaryLab.text = summary;
            view.describeLab.text = describe;
            // itemsList holds "item id|career" entries joined by commas.
            string[] items = itemsList.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
            // Only the part before "|" is used, parsed as an item id: "1001|2,1002|3" gives two
            // item names joined by ", ". int.Parse throws on an id that is not a number.
            view.itemsLab.text = string.Join(", ", System.Array.ConvertAll(items, s => CommonTools.GetPackageResName(enum_award.enum_award_goods, int.Parse(s.Split('|')[0]))));
            view.onePriceLab.text = one_price.ToString();
            view.tenPriceLab.text = ten_price.ToString();
            UpdateUseInfo();
        }

        public void ResponseFindLucky(MsgGift.OpenTreasureTypeE type, bool free)
        {
            // Any type other than EquipCostRes counts as the diamond or activity draw.
            if (type == MsgGift.OpenTreasureTypeE.EquipCostRes)
            {
                findType = type;
                OpenTreasure.Instance.SetIsResFree(free);
            }
            else
            {
                findType = MsgGift.OpenTreasureTypeE.EquipActivity;
                isFree = free;
                OpenTreasure.Instance.SetIsFree(free);
            }
            UpdateUseInfo();
        }

        /// <summary>
        /// The draws left before the lucky prize and the currency the player holds.
        /// </summary>
        public void UpdateUseInfo()
        {
            OpenTreasure.Instance.luckLab.text = remainLuckTime.ToString();
            OpenTreasure.Instance.resLab.text = ShopMgr.Instance.GetResNum(currency).ToString();
        }

        public override void Update()
        {
            // Once the countdown is done, the label is left as it last was and nothing more is
            // sent.
            if (RemainTime <= 0f)
            {
                return;
            }
            RemainTime -= Time.deltaTime;
            // The cast truncates toward zero, so a value of 4.9 shows as 4 seconds and -0.2 shows
            // as 0.
            OpenTreasure.Instance.freeTimeLab.text = TimeMgr.SecondToHHMMSS((int)RemainTime, ":");
            // Both checks are needed: the countdown just passed zero this frame, and no query has
            // been sent yet.
            if (RemainTime <= 0f && NeedRefreshTime == 0)
            {
                NeedRefreshTime = 1;
                MsgGift.SendFindLucky(findType);
            }
        }

        private void Draw(bool ten)
        {
            // Only a single draw can be free, and only when the server said so and the countdown
            // is over; ten draws always need ten_price.
            bool free = !ten && isFree && RemainTime <= 0f;
            // With one_price 280 and 200 held, the tip is shown and no request is sent.
            if (!free && ShopMgr.Instance.GetResNum(currency) < (ten ? ten_price : one_price))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("open_treasure_not_enough"));
                return;
            }
            // activityId 0 sends a Normal draw; any other id sends the activity's draw.
            MsgGift.SendReceiveLucky(activityId != 0 ? MsgGift.OpenTreasureTypeE.EquipActivity : MsgGift.OpenTreasureTypeE.Normal, ten, activityId);
        }

        private void OpenTreasure_One(string msg)
        {
            Draw(false);
        }

        private void OpenTreasure_Ten(string msg)
        {
            Draw(true);
        }

        private void OpenTreasure_ResOne(string msg)
        {
            // Resource draws are sent without a price check here.
            MsgGift.SendReceiveLucky(MsgGift.OpenTreasureTypeE.EquipCostRes, false, activityId);
        }

        private void OpenTreasure_ResTen(string msg)
        {
            MsgGift.SendReceiveLucky(MsgGift.OpenTreasureTypeE.EquipCostRes, true, activityId);
        }

        private void OpenTreasure_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("OpenTreasure");
            App.game.guiMgr.UnRegisterFrame("OpenTreasure", false);
        }
    }
}
