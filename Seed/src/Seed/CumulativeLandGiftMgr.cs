/*
 * Turns the server's per-day login-gift records into view data and keeps them in a list together
 * with the index of the selected day. Every change is pushed to the CumulativeLandGift view
 * through UpdateTag and SelectTag. Init rebuilds the list and picks the day to show, while Select
 * and Receive change the selection and a day's taken flags. The frame reads Selected to decide
 * what to request. The view's Instance must exist before Init, Select or Receive run.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The login gifts of seven days: a free gift a day and a paid one that needs a recharge (VIP
    /// 1 or more); a gift is reached (state 1) on its login day and then taken (state 2).
    /// </summary>
    class CumulativeLandGiftMgr
    {
        /// <summary>
        /// Created on the first read of Instance and never cleared in this class, so the days list
        /// outlives a single opening of the window.
        /// </summary>
        private static CumulativeLandGiftMgr instance = null;
        public static CumulativeLandGiftMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CumulativeLandGiftMgr();
                }
                return instance;
            }
        }

        private List<GiftsUIInfo.CumulativeLandGift> days = new List<GiftsUIInfo.CumulativeLandGift>();
        /// <summary>
        /// Index into days, changed only through Select; Receive applies a reply to whichever day
        /// it points at.
        /// </summary>
        private int selected;

        public GiftsUIInfo.CumulativeLandGift Selected
        {
            get { return days[selected]; }
        }

        /// <summary>
        /// Shows the days and selects the first one with a gift to take, else the last reached.
        /// </summary>
        public void Init(List<gift.FindInfoResponse.DayInfo> list)
        {
            // Each Init replaces the whole list, so tags are redrawn from index 0 in the server's
            // order.
            days.Clear();
            int select = -1;
            // Index of the last day whose free gift is reached; it stays 0 when none is, so the
            // first day is the fallback.
            int reached = 0;
            for (int i = 0; i < list.Count; i++)
            {
                GiftsUIInfo.CumulativeLandGift day = GetUIInfo(list[i]);
                days.Add(day);
                CumulativeLandGift.Instance.UpdateTag(day, i);
                if (day.freeActive)
                {
                    reached = i;
                }
                // The first day with something to take wins: either an untaken reached free gift,
                // or an untaken reached paid gift for a player who has recharged. For example, if
                // days 1–3 are all taken and day 4's free gift is reached but untaken, index 3 is
                // selected.
                if (select < 0 && ((day.freeActive && day.freeUnReceive) || (day.vipActive && day.vipUnReceive && !day.vipUnRecharge)))
                {
                    select = i;
                }
            }
            // With nothing to take, the last reached day is shown; free states 2,2,2,0 give
            // reached = 2, so day 3.
            Select(select < 0 ? reached : select);
        }

        public void Select(int index)
        {
            selected = index;
            CumulativeLandGift.Instance.SelectTag(days[index]);
        }

        /// <summary>
        /// The server gave the selected day's free or paid gift.
        /// </summary>
        public void Receive(bool isVip)
        {
            if (isVip)
            {
                // Only the untaken flag flips; the active flag stays set, so the day now reads as
                // reached and taken.
                Selected.vipUnReceive = false;
            }
            else
            {
                Selected.freeUnReceive = false;
            }
            // The tag is redrawn first and then the selection, so the detail panel shows the new
            // state of the same day.
            CumulativeLandGift.Instance.UpdateTag(Selected, selected);
            CumulativeLandGift.Instance.SelectTag(Selected);
        }

        private GiftsUIInfo.CumulativeLandGift GetUIInfo(gift.FindInfoResponse.DayInfo info)
        {
            GiftsUIInfo.CumulativeLandGift day = new GiftsUIInfo.CumulativeLandGift();
            day.day = info.days;
            // Server state 0 gives not active, 1 gives active and untaken, and 2 gives active and
            // taken.
            day.freeActive = info.free_state > 0;
            day.freeUnReceive = info.free_state < 2;
            day.freeTitle = App.game.multiLangMgr.GetText("clg_free_title", info.days.ToString());
            day.vipActive = info.vip_state > 0;
            day.vipUnReceive = info.vip_state < 2;
            // Read from the local user while building, so a later recharge only changes this flag
            // after Init runs again.
            day.vipUnRecharge = App.game.localUserData.Vip == 0;
            day.vipTitle = App.game.multiLangMgr.GetText("clg_vip_title", info.days.ToString());
            day.vipWarning = day.vipUnRecharge ? App.game.multiLangMgr.GetText("clg_vip_warning") : string.Empty;
            // Copies at most as many rewards as the fixed slot array holds; extra rewards are
            // dropped, and unused slots keep their initial value.
            for (int i = 0; i < day.freeGiftInfo.Length && i < info.free_items.Count; i++)
            {
                day.freeGiftInfo[i] = GetGiftInfo(info.free_items[i]);
            }
            for (int i = 0; i < day.vipGiftInfo.Length && i < info.vip_items.Count; i++)
            {
                day.vipGiftInfo[i] = GetGiftInfo(info.vip_items[i]);
            }
            // The day's icon and name come from its first free reward, and are left unset when
            // that slot is empty.
            if (day.freeGiftInfo[0] != null)
            {
                day.giftIcon = day.freeGiftInfo[0].iconName;
                day.giftName = day.freeGiftInfo[0].giftname;
            }
            return day;
        }

        /// <summary>
        /// What a reward slot shows of a reward.
        /// </summary>
        public static GiftsUIInfo.GiftInfo GetGiftInfo(lib.Item item)
        {
            GiftsUIInfo.GiftInfo info = new GiftsUIInfo.GiftInfo();
            info.itemID = item.item_id;
            // The reward type is resolved first because the icon, background and name lookups all
            // take it.
            info.itemType = CommonTools.GetRewardType(item.type);
            info.active = true;
            info.iconName = CommonTools.GetPackageResIconName(info.itemType, item.item_id);
            info.bgName = CommonTools.GetPackageQualityBg(item.item_id, info.itemType);
            info.giftname = CommonTools.GetPackageResName(info.itemType, item.item_id);
            info.num = item.num;
            return info;
        }
    }
}
