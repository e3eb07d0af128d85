/*
 * Holds the items of the shop tab currently open and turns them into UI data. InitTag shows the
 * tab list from the server, picks a default tab and requests its items. SelectTag then rebuilds
 * itemList and its limit and discount texts, and passes item rows and a currency summary to
 * Shop.Instance. PayItem and PayAllItem send a buy request after CanPay. UpdateItemList lowers the
 * remaining purchase count for the bought item and refreshes the UI. GetResNum reads the player's
 * balance for a currency type.
 */
using System;
using System.Collections.Generic;

namespace Seed
{
    class ShopMgr
    {

        /// <summary>
        /// restrictType 1, 2 and 3 are purchase limits shown with the day, week and role texts, and
        /// 4 is a discount; leaveNum is the remaining purchase count.
        /// </summary>
        public class ShopItemData
        {
            public int shopId;
            public int filter;
            public int itemId;
            public int itemNumb;
            public string itemIcon = string.Empty;
            public string itemQuality = string.Empty;
            public string itemName = string.Empty;
            public bool fragmentFlag;
            public int priceType;
            public int priceItemId;
            public string priceIcon = string.Empty;
            public int priceValue;
            public int vipLimit;
            public int restrictType;
            public int leaveNum;
            public string restricTxt = string.Empty;
            public int discount;
            public string disTxt = string.Empty;
        }

        /// <summary>
        /// Items of the current tab; entries are reused in place when another tab loads, and
        /// GetItemData searches them by shopId.
        /// </summary>
        List<ShopItemData> itemList = new List<ShopItemData>();

        #region Singleton
        private static ShopMgr instance = null;
        public static ShopMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ShopMgr();
                }

                return instance;
            }
        }

        public static void DestoryShopMgr()
        {
            // The next Instance access starts with an empty item list.
            instance = null;
        }
		
		#endregion

        public void InitTag(List<shop.FindShopLabResponse.LabInfo> dataList, MsgShop.ShopTagType tagType)
        {
            Shop.Instance.InitTypeTag(GetTagListInfo(dataList));
            // dataList must be non-empty; its first tab is the default.
            int id = dataList[0].filter;
            switch(tagType)
            {
                case MsgShop.ShopTagType.arena:
                    // int.Parse throws if the config value is not an integer; the arena tab is
                    // chosen only if it is in this tab list.
                    int filterId = int.Parse(SysDef.GetConfig("shop_filter_arena"));
                    for(int i=0;i<dataList.Count;i++)
                    {
                        if(dataList[i].filter == filterId)
                        {
                            id = filterId;
                            break;
                        }
                    }
                    break;
            }
            MsgShop.SendFindByType(id);
        }

        List<ShopUIInfo.TypeTagUIInfo> GetTagListInfo(List<shop.FindShopLabResponse.LabInfo> dataList)
        {
            List<ShopUIInfo.TypeTagUIInfo> tags = new List<ShopUIInfo.TypeTagUIInfo>();

            for (int i = 0; i < dataList.Count; i++)
            {
                ShopUIInfo.TypeTagUIInfo tagInfo = new ShopUIInfo.TypeTagUIInfo();
                tagInfo.id = dataList[i].filter;
                tagInfo.name = App.game.multiLangMgr.GetText(dataList[i].name);
                tags.Add(tagInfo);
            }

            return tags;
        }

        public void SelectTag(int tagId, List<shop.FindByTypeResponse.ShopInfo> itemDataList)
        {
            int listNum = itemDataList.Count;
            for (int i = 0; i < listNum; i++)
            {
                // Entries at the same index are reused and the list grows only when the new tab
                // has more items.
                if (i >= itemList.Count)
                {
                    ShopItemData itemData = new ShopItemData();
                    itemList.Add(itemData);
                }
                itemList[i].shopId = itemDataList[i].id;
                itemList[i].filter = tagId;
                itemList[i].itemId = itemDataList[i].item_id;
                itemList[i].itemIcon = s_item_info.GetDataById(itemList[i].itemId).icon;
                itemList[i].itemName = App.game.multiLangMgr.GetText(s_item_info.GetDataById(itemList[i].itemId).name);
                itemList[i].itemQuality = GetItemQualityString(s_item_info.GetDataById(itemList[i].itemId).quality);
                itemList[i].itemNumb = itemDataList[i].item_number;
                itemList[i].fragmentFlag = CommonTools.ItemIsFragment(itemList[i].itemId);
                itemList[i].vipLimit = itemDataList[i].vip;
                itemList[i].restrictType = itemDataList[i].restrict;
                // These fields are reset on every pass because the reused entry may still hold
                // another item's limit or discount text.
                itemList[i].restricTxt = string.Empty;
                itemList[i].leaveNum = 0;
                itemList[i].discount = 0;
                itemList[i].disTxt = string.Empty;
                switch (itemList[i].restrictType)
                {
                    case 1:
                        itemList[i].leaveNum = itemDataList[i].leave_number;
                        itemList[i].restricTxt = App.game.multiLangMgr.GetText("shopRestrictDay", itemList[i].leaveNum.ToString());
                        break;
                    case 2:
                        itemList[i].leaveNum = itemDataList[i].leave_number;
                        itemList[i].restricTxt = App.game.multiLangMgr.GetText("shopRestrictWeek", itemList[i].leaveNum.ToString());
                        break;
                    case 3:
                        itemList[i].leaveNum = itemDataList[i].leave_number;
                        itemList[i].restricTxt = App.game.multiLangMgr.GetText("shopRestrictRole", itemList[i].leaveNum.ToString());
                        break;
                    case 4:
                        itemList[i].discount = itemDataList[i].discount;
                        // Worked example: discount 80 gives 8, then (10 - 8) * 10 = 20, so disTxt
                        // is "20" followed by text 5549.
                        float discount = itemList[i].discount /10f;
                        float discountPercent = (10f - discount) *10f;
                        itemList[i].disTxt = discountPercent.ToString() + App.game.multiLangMgr.GetText(5549);
                        // For discounted items restricTxt carries the undiscounted price instead
                        // of a limit text.
                        itemList[i].restricTxt = itemDataList[i].price.ToString();
                        break;
                }
                itemList[i].priceType = itemDataList[i].price_type;
                itemList[i].priceValue = itemDataList[i].price;
                itemList[i].priceItemId = itemDataList[i].pay_item_id;
                if (itemList[i].restrictType == 4)
                {
                    // The discount is applied after the full price is copied above; price 99 with
                    // discount 80 gives (int)(99 * 0.8) = 79, truncated.
                    itemList[i].priceValue = (int)(itemList[i].priceValue * (itemList[i].discount / 100f));
                }
                itemList[i].priceIcon = CommonTools.GetPackageResIconName(itemList[i].priceType, itemList[i].priceItemId);
            }

            // Drops entries left over from a longer previous tab, e.g. 12 old items and 8 new ones
            // removes indexes 8 to 11.
            while (listNum < itemList.Count)
            {
                itemList.Remove(itemList[listNum]);
            }
            Shop.Instance.SelectTag(tagId, GetResInfo(), GetItemsUIInfo());

        }

        string GetItemQualityString(int id)
        {
            // Quality 1-6 selects a matching frame sprite name; any other value falls back to
            // "box1_bg".
            switch(id)
            {
                case 1:
                    return "box1_bg";
                case 2:
                    return "box2_bg";
                case 3:
                    return "box3_bg";
                case 4:
                    return "box4_bg";
                case 5:
                    return "box5_bg";
                case 6:
                    return "box6_bg";
                default:
                    return "box1_bg";
            }
        }

        List<ShopUIInfo.ItemUIInfo> GetItemsUIInfo()
        {
            List<ShopUIInfo.ItemUIInfo> items = new List<ShopUIInfo.ItemUIInfo>();

            for (int i = 0; i < itemList.Count; i++)
            {
                ShopItemData itemData = itemList[i];
                items.Add(GetItemUIInfo(itemData));
            }

            return items;
        }

        public ShopUIInfo.ItemUIInfo GetItemUIInfo(ShopItemData data)
        {
            ShopUIInfo.ItemUIInfo itemInfo = new ShopUIInfo.ItemUIInfo()
            {
                shopId = data.shopId,
                itemId = data.itemId,
                itemName = data.itemName,
                iconName = data.itemIcon,
                itemQualityName = data.itemQuality,
                itemNumb = data.itemNumb,
                fragmentFlag = data.fragmentFlag,
                resIconName = data.priceIcon,
                price = data.priceValue,
                restrictTxt = data.restricTxt,
                discount = data.disTxt,
                rType = (ShopUIInfo.ItemUIInfo.restrictType)data.restrictType,
            };

            return itemInfo;
        }

        /// <summary>
        /// Builds one entry per distinct (priceType, priceItemId) pair, in order of first
        /// appearance, with the player's current balance; two items priced in the same currency
        /// share one entry.
        /// </summary>
        public List<ShopUIInfo.ResUIInfo> GetResInfo()
        {
            List<ShopUIInfo.ResUIInfo> resList = new List<ShopUIInfo.ResUIInfo>();
            for (int i = 0; i < itemList.Count; i++)
            {
                bool haveRes = true;
                for (int j = 0; j < resList.Count; j++)
                {
                    if (itemList[i].priceType == resList[j].payId && itemList[i].priceItemId == resList[j].payItemId)
                    {
                        haveRes = false;
                        break;
                    }
                }
                if (haveRes)
                {
                    ShopUIInfo.ResUIInfo info = new ShopUIInfo.ResUIInfo();
                    info.icon = itemList[i].priceIcon;
                    info.num = 0;
                    info.payId = itemList[i].priceType;
                    info.payItemId = itemList[i].priceItemId;
                    info.num = GetResNum(info.payId, info.payItemId);
                    resList.Add(info);
                }
            }
            return resList;
        }

        public bool isVipLimit(int id)
        {
            ShopItemData itemData = GetItemData(id);
            // Returns true when the player's VIP level meets the item's limit; otherwise it shows
            // a tip and returns false. The id must be in itemList.
            if (App.game.localUserData.Vip < itemData.vipLimit)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700371, new string[] { itemData.vipLimit.ToString() }));
                return false;
            }
            return true;
        }

        public void PayItem(int id)
        {
            if (!CanPay(id, 1))
            {
                return;
            }

            ShopItemData itemData = GetItemData(id);
            MsgShop.SendBuy(itemData.shopId, itemData.filter, 1);
        }

        public void PayAllItem(int id, int count)
        {
            if (!CanPay(id, count))
            {
                return;
            }

            ShopItemData itemData = GetItemData(id);
            MsgShop.SendBuy(itemData.shopId, itemData.filter, count);
        }

        bool CanPay(int id, int count)
        {
            // A count of zero or less closes the confirm frame and refuses; this check covers only
            // count and item existence, not price or VIP level.
            if (count <= 0)
            {
                ShopItemBuyConfirmFrame.Instance.closeFrame();
                return false;
            }

            ShopItemData itemData = GetItemData(id);
            if (itemData != null)
                return true;
            Debuger.Log("error : GetItemIsNull");
            return false;
        }

        public void setScorllViewNum(int count)
        {
            // Splits the count into ones and tens, e.g. 37 gives unit 7 and index 3; index is
            // count / 10 in integer division.
            int unit = count % 10;
            int index = UnityEngine.Mathf.FloorToInt(count / 10);
            ShopItemBuyConfirm.Instance.setunitNum(unit);
            ShopItemBuyConfirm.Instance.setdecadeNum(index);           
        }

        public ShopItemData GetItemData(int shopId)
        {
            // Linear search returning the first entry with this shopId, or null if the current tab
            // has none.
            foreach (ShopItemData itemData in itemList)
            {
                if (itemData.shopId == shopId)
                {
                    return itemData;
                }
            }

            return null;
        }

        public void UpdateItemList(int id)
        {
            ShopItemData itemData = GetItemData(id);
            // Purchases with priceType 3 are also reported to platform statistics.
            if (itemData.priceType == 3)
            {
                PlatformStatistics.Purchase(itemData.itemId.ToString(), itemData.itemNumb.ToString(), itemData.priceValue.ToString(), "yuanbao");
                PlatformHelper.SetCohortVariable(5, itemData.itemName + '*' + itemData.itemNumb);
            }

            if (itemData.restrictType == 1 || itemData.restrictType == 2 || itemData.restrictType == 3)
            {
                // Lowers the remaining count by one per call.
                itemData.leaveNum--;
                if (itemData.restrictType == 1)
                {
                    itemData.restricTxt = App.game.multiLangMgr.GetText("shopRestrictDay", itemData.leaveNum.ToString());
                }
                else if (itemData.restrictType == 2)
                {
                    itemData.restricTxt = App.game.multiLangMgr.GetText("shopRestrictWeek", itemData.leaveNum.ToString());
                }
                else if (itemData.restrictType == 3)
                {
                    itemData.restricTxt = App.game.multiLangMgr.GetText("shopRestrictRole", itemData.leaveNum.ToString());
                }

                // At zero the item leaves the list and the whole item UI is rebuilt; otherwise
                // only this item's row is refreshed.
                if (itemData.leaveNum == 0)
                {
                    itemList.Remove(itemData);
                    Shop.Instance.objCot.UpdateItemsUIAndDeleteItemObj(GetItemsUIInfo());
                }
                else
                {
                    Shop.Instance.objCot.UpdateItemUIInfo(GetItemUIInfo(itemData));
                }
            }
        }

        public int GetResNum(int type, int itemId = 0)
        {
            int value = 0;
            // Type 17 means the real currency type is carried in itemId, which then selects the
            // case below.
            if (type == 17)
            {
                type = itemId;
            }
            // A type with no case returns 0.
            switch (type)
            {
                case (int)RewardMgr.TYPE.MONEY:
                    value = (int)App.game.localUserData.Coin;
                    break;
                case (int)RewardMgr.TYPE.BLUEDIAMOND:
                    value = (int)App.game.localUserData.Diaminds_Blue;
                    break;
                case (int)RewardMgr.TYPE.ITEM:
                    value = BagMgr.Instance.GetItemNumById(itemId);
                    break;
                case (int)RewardMgr.TYPE.VIGOR:
                    value = App.game.localUserData.Essence;
                    break;
                case (int)RewardMgr.TYPE.KILLSTAIN:
                    value = App.game.localUserData.Denounce;
                    break;
                case (int)RewardMgr.TYPE.PETSOUL:
                    value = App.game.localUserData.PetSoul;
                    break;
                case (int)RewardMgr.TYPE.ENHANCESTONE:
                    value = App.game.localUserData.WordsSoul;
                    break;
                case (int)RewardMgr.TYPE.MONEYSTONE:
                    value = App.game.localUserData.Crystal;
                    break;
                case (int)RewardMgr.TYPE.POWER:
                    value = App.game.localUserData.omniSpirit;
                    break;
                case (int)RewardMgr.TYPE.OMNIFRAGMENT:
                    value = App.game.localUserData.omniFragment;
                    break;
            }
            return value;
        }
    }
}
