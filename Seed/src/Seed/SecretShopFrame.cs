/*
 * Turns the server's secret shop list into item rows for the SecretShop view and keeps the list
 * for purchase lookups. It shows the time left, recounted on every Update from the seconds the
 * server gave and the moment they were stored. A buy touch finds the row by shop id, refuses it
 * with a tip when the player holds too little of its price currency, and otherwise sends the buy
 * request.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The secret shop ("SecretShop") the server opens for a while: its items and the time left;
    /// an item is bought when the player holds enough of its currency.
    /// </summary>
    class SecretShopFrame : GUIFrame
    {
        public static SecretShopFrame Instance = null;

        /// <summary>
        /// The last list given to Init; SecretShop_Buy looks rows up here by shop id.
        /// </summary>
        private List<shop.KakaoStoreListResponse.StoreInfo> storeList = new List<shop.KakaoStoreListResponse.StoreInfo>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SecretShopFrame>("SecretShop");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SecretShop_Buy", SecretShop_Buy);
            App.game.guiMgr.RegisterCloseEvent("SecretShop", SecretShop_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SecretShop_Buy");
            App.game.guiMgr.UnRegisterCloseEvent("SecretShop");
        }

        public void Init(List<shop.KakaoStoreListResponse.StoreInfo> list)
        {
            storeList = list;
            List<ShopUIInfo.ItemUIInfo> items = new List<ShopUIInfo.ItemUIInfo>();
            foreach (shop.KakaoStoreListResponse.StoreInfo info in list)
            {
                // Every listed item id is expected to have an item config entry, whose name, icon
                // and quality fill the row.
                s_item_info.s_item_info_data item = s_item_info.GetDataById(info.item_id);
                // The quality background is named from the quality number, so quality 3 gives
                // "box3_bg"; restriction and discount are left empty.
                items.Add(new ShopUIInfo.ItemUIInfo()
                {
                    shopId = info.id,
                    itemId = info.item_id,
                    itemName = App.game.multiLangMgr.GetText(item.name),
                    iconName = item.icon,
                    itemQualityName = "box" + item.quality + "_bg",
                    itemNumb = info.item_number,
                    resIconName = CommonTools.GetPackageResIconName(info.price_type, 0),
                    price = info.price,
                    restrictTxt = string.Empty,
                    discount = string.Empty,
                });
            }
            SecretShop.Instance.objCot.UpdateItemsUIAndDeleteItemObj(items);
            // Called here so the time shows at once instead of on the next frame.
            Update();
        }

        /// <summary>
        /// The time the server gave less the time since, as the town's button counts it down.
        /// </summary>
        public override void Update()
        {
            // With SecretShopTime 3600 stored at time 100 and the time now 160.7, this gives 3600
            // - 60 = 3540 seconds; the cast drops the fraction.
            int left = App.game.localUserData.SecretShopTime - (int)(UnityEngine.Time.time - App.game.localUserData.SecretShopStamp);
            // Once the time has passed, the count stays at 0 instead of going negative.
            SecretShop.Instance.timeLab.text = TimeMgr.SecondToHHMMSS(UnityEngine.Mathf.Max(left, 0), ":");
        }

        private void SecretShop_Buy(string msg)
        {
            int id = int.Parse(msg);
            // The message is the shop id as text, matched against the list from Init.
            shop.KakaoStoreListResponse.StoreInfo info = storeList.Find(s => s.id == id);
            if (ShopMgr.Instance.GetResNum(info.price_type) < info.price)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("shop_res_not_enough"));
                return;
            }
            MsgShop.SendKakaoStoreBuy(id);
        }

        private void SecretShop_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("SecretShop");
            App.game.guiMgr.UnRegisterFrame("SecretShop", false);
        }
    }
}
