/*
 * Offers the bag's stamina items before buying stamina. UpdateItem fills the view's slots with
 * stamina-type bag items. Each slot's use event carries its item id as the tag and uses one of
 * that item. The buy button closes this frame and goes on to the stamina buy request.
 */
namespace Seed
{
    /// <summary>
    /// Offered before buying stamina while the bag holds items that give it ("StaminaTips"): one
    /// slot an item, which uses one; the buy button goes on to buying.
    /// </summary>
    class StaminaTipsFrame : GUIFrame
    {
        public static StaminaTipsFrame Instance = null;

        /// <summary>
        /// With isShow false the frame is registered but not shown.
        /// </summary>
        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<StaminaTipsFrame>("StaminaTips");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("StaminaTips");
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("StaminaTips");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            // The tag of a used slot is the item id, parsed here; one item is used per click.
            App.game.guiMgr.RegisterEvent("StaminaTips_Use", msg => MsgUserInfo.SendUseItem(int.Parse(msg), 1));
            App.game.guiMgr.RegisterEvent("StaminaTips_Buy", StaminaTips_Buy);
            App.game.guiMgr.RegisterCloseEvent("StaminaTips", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("StaminaTips_Use");
            App.game.guiMgr.UnRegisterEvent("StaminaTips_Buy");
            App.game.guiMgr.UnRegisterCloseEvent("StaminaTips");
        }

        public override void Start()
        {
            UpdateItem();
        }

        /// <summary>
        /// The bag's stamina items in its order, as many as there are slots.
        /// </summary>
        public void UpdateItem()
        {
            StaminaTips view = StaminaTips.Instance;
            // The slots are reset first so items from an earlier fill do not stay visible.
            view.ResetItems();
            int slot = 0;
            for (int i = 0; i < BagMgr.Instance.GetItemsCount(); i++)
            {
                BagInfo bag = BagMgr.Instance.GetItemByIndex(i);
                s_item_info.s_item_info_data data = s_item_info.GetDataById(bag.itemId);
                StaminaTipItem item = view.GetItemByIndex(slot);
                // Items that are not stamina items are skipped without taking a slot. Once the
                // slots run out, GetItemByIndex gives null and every later item is skipped too.
                if (data.bigtype != BagMgr.STAMINA_ITEM_TYPE || item == null)
                {
                    continue;
                }
                item.gameObject.SetActive(true);
                item.itemId = bag.itemId;
                item.itemname.text = App.game.multiLangMgr.GetText(data.name);
                item.icon.SetTexture(data.icon);
                item.num.text = bag.itemNum.ToString();
                item.SetQuality(data.quality);
                item.evt.EventName = "StaminaTips_Use";
                item.evt.Tag = bag.itemId.ToString();
                // slot advances only for items actually placed, so stamina items fill the slots
                // without gaps in bag order.
                slot++;
            }
        }

        private void StaminaTips_Buy(string msg)
        {
            // This frame is unregistered before the buy request is sent.
            UnRegister();
            MsgProfile.SendFindStaminaBuy(false);
        }
    }
}
