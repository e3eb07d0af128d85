using System;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The bag screen: the chosen tab's items in a grid, the tip of the chosen item with what can
    /// be done with it (sell, use, decompose, wear, compose), and decomposing all green or blue
    /// gear at once.
    /// </summary>
    class BagFrame : GUIFrame
    {
        public static BagFrame Instance = null;

        /// <summary>
        /// Set while a request of this screen waits for its answer; the buttons do nothing then.
        /// </summary>
        public bool isCLicked = false;

        private List<BagInfo> showItems = new List<BagInfo>();
        private int selectIndex = 0;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<BagFrame>("Bag");
            App.game.guiMgr.ShowFrame("Bag");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Bag");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            // The bag module hears of bag changes before this screen, so a refresh shows them.
            ModulBagMgr.Instance.bagType = ModulBagMgr.BagTagE.All;
            App.game.guiMgr.RegisterEvent("Bag_ClickItem", Bag_ClickItem);
            App.game.guiMgr.RegisterEvent("Bag_Sell", Bag_Sell);
            App.game.guiMgr.RegisterEvent("Bag_Use", Bag_Use);
            App.game.guiMgr.RegisterEvent("Bag_Decompose", Bag_Decompose);
            App.game.guiMgr.RegisterEvent("Bag_Wear", Bag_Wear);
            App.game.guiMgr.RegisterEvent("Bag_Compose", Bag_Compose);
            App.game.guiMgr.RegisterEvent("Bag_DecomposeGreen", Bag_DecomposeGreen);
            App.game.guiMgr.RegisterEvent("Bag_DecomposeBlue", Bag_DecomposeBlue);
            App.game.guiMgr.RegisterEvent("Bag_All", (msg) => SwitchTab(ModulBagMgr.BagTagE.All));
            App.game.guiMgr.RegisterEvent("Bag_Equip", (msg) => SwitchTab(ModulBagMgr.BagTagE.Equip));
            App.game.guiMgr.RegisterEvent("Bag_Item", (msg) => SwitchTab(ModulBagMgr.BagTagE.Item));
            App.game.guiMgr.RegisterCloseEvent("Bag", Bag_Close);
            BagMgr.Instance.RegisterUpdateItem(UpdateItem);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            foreach (string name in new string[] { "Bag_ClickItem", "Bag_Sell", "Bag_Use", "Bag_Decompose", "Bag_Wear", "Bag_Compose",
                "Bag_DecomposeGreen", "Bag_DecomposeBlue", "Bag_All", "Bag_Equip", "Bag_Item" })
            {
                App.game.guiMgr.UnRegisterEvent(name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("Bag");
            BagMgr.Instance.UnRegisterUpdateItem(UpdateItem);
        }

        public override void Start()
        {
            base.Start();
            ModulBagMgr.Instance.ClearAddBagItems();
            ModulBagMgr.Instance.AddRoleEquip();
            for (int i = 0; i < BagMgr.Instance.GetItemsCount(); i++)
            {
                BagMgr.Instance.CompareRoleEquipById(BagMgr.Instance.GetItemByIndex(i).itemId);
            }
            RefreshBag("1");
        }

        void Bag_Close(string msg)
        {
            UnRegister();
        }

        void SwitchTab(ModulBagMgr.BagTagE type)
        {
            ModulBagMgr.Instance.bagType = type;
            RefreshBag("1");
        }

        /// <summary>
        /// Lists the chosen tab again: "1" goes back to its first item, "2" keeps the chosen one.
        /// </summary>
        public void RefreshBag(string key)
        {
            if (key == "1")
            {
                selectIndex = 0;
            }
            showItems = ModulBagMgr.Instance.GetShowItems();
            BagObjsController grid = Bag.Instance.bagObjsController;
            grid.CreateItems(showItems.Count);
            for (int i = 0; i < showItems.Count; i++)
            {
                BagInfo info = showItems[i];
                s_item_info.s_item_info_data data = s_item_info.GetDataById(info.itemId);
                BagItem item = grid.items[i];
                item.ItemID = info.itemId;
                item.SetIcon(data.icon);
                item.SetQuality(data.quality);
                item.SetNum(info.itemNum, CommonTools.ItemIsFragment(info.itemId) ? GetComposeNeed(info.itemId) : 0);
                item.IsChip(CommonTools.ItemIsFragment(info.itemId));
                item.SetUpTag(info.upTag);
                item.SetUseEquip(info.usingequip);
                item.SetEffect(ModulBagMgr.Instance.GetAddBagItems().Contains(info.itemId));
            }
            ShowTip();
        }

        /// <summary>
        /// Fills the tip with the chosen item; the buttons follow its kind: worn gear can only be
        /// looked at, gear of the role's career can be worn, gear decomposes, fragments compose,
        /// the rest is used.
        /// </summary>
        void ShowTip()
        {
            BagTip tip = Bag.Instance.bagTip;
            // A sync push lists the bag without the worn pieces for a moment; the choice stays.
            BagInfo info = SelectedItem();
            if (info == null)
            {
                tip.Hide();
                return;
            }
            s_item_info.s_item_info_data data = s_item_info.GetDataById(info.itemId);
            tip.SetItem(data.icon, CommonTools.GetPackageQualityBg(info.itemId, 5), App.game.multiLangMgr.GetText(data.name),
                info.itemNum, App.game.multiLangMgr.GetText(data.describe1));
            bool isEquip = data.bigtype == 1 || data.bigtype == 2;
            bool isFragment = CommonTools.ItemIsFragment(info.itemId);
            bool wear = data.bigtype == 1 && data.requireCareer == App.game.localUserData.Career;
            tip.SetButtons(!info.usingequip, !isEquip && !isFragment, isEquip && !info.usingequip, wear && !info.usingequip, isFragment);
        }

        BagInfo SelectedItem()
        {
            return showItems.Count == 0 ? null : showItems[Mathf.Clamp(selectIndex, 0, showItems.Count - 1)];
        }

        void Bag_ClickItem(string msg)
        {
            selectIndex = int.Parse(msg);
            ShowTip();
        }

        void Bag_Sell(string msg)
        {
            BagInfo info = SelectedItem();
            if (!isCLicked && info != null && !info.usingequip)
            {
                MsgUserInfo.SendSellItem(info.itemId, 1);
            }
        }

        void Bag_Use(string msg)
        {
            BagInfo info = SelectedItem();
            if (!isCLicked && info != null)
            {
                MsgUserInfo.SendUseItem(info.itemId, 1);
            }
        }

        void Bag_Decompose(string msg)
        {
            BagInfo info = SelectedItem();
            if (!isCLicked && info != null && !info.usingequip)
            {
                MsgUserInfo.SendDecompose(info.itemId, 1);
            }
        }

        void Bag_Wear(string msg)
        {
            BagInfo info = SelectedItem();
            if (!isCLicked && info != null && !info.usingequip)
            {
                BagMgr.Instance.wearItemId = info.itemId;
                MsgUserInfo.SendWear(info.itemId);
            }
        }

        /// <summary>
        /// A fragment composes into what its compound row makes, once enough are held.
        /// </summary>
        void Bag_Compose(string msg)
        {
            BagInfo info = SelectedItem();
            s_compound_info.s_compound_info_data data = info == null ? null : GetCompound(info.itemId);
            if (isCLicked || data == null)
            {
                return;
            }
            if (info.itemNum < data.number)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("bag_compose_not_enough", data.number));
                return;
            }
            MsgEquipment.SendSynthesis(data.type, data.queenid, 1);
        }

        void Bag_DecomposeGreen(string msg)
        {
            if (!isCLicked)
            {
                MsgUserInfo.SendDecomposeGreen();
            }
        }

        void Bag_DecomposeBlue(string msg)
        {
            if (!isCLicked)
            {
                MsgUserInfo.SendDecomposeBlue();
            }
        }

        /// <summary>
        /// A sync push while the screen is open shows the change at once.
        /// </summary>
        void UpdateItem(int itemId, int num, int addNum, bool bHide)
        {
            RefreshBag("2");
        }

        public void ResponseSellItem()
        {
            ModulBagMgr.Instance.AddRoleEquip();
            RefreshBag("2");
        }

        /// <summary>
        /// After a use, decompose or compose: the list again, and a tip for each item it gave.
        /// </summary>
        public void ResponseUseItem()
        {
            isCLicked = false;
            ModulBagMgr.Instance.AddRoleEquip();
            RefreshBag("2");
            foreach (int itemId in ModulBagMgr.Instance.GetAddBagItems())
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("bag_get_item", App.game.multiLangMgr.GetText(s_item_info.GetDataById(itemId).name)));
            }
        }

        public void ResponseDecomposeGreen()
        {
            ResponseUseItem();
        }

        public void ResponseDecomposeBlue()
        {
            ResponseUseItem();
        }

        /// <summary>
        /// The worn pieces lead the list the caller refreshes; the first of them is chosen.
        /// </summary>
        public void ResponseWear()
        {
            selectIndex = 0;
        }

        static s_compound_info.s_compound_info_data GetCompound(int itemId)
        {
            for (int i = 1; i <= s_compound_info.GetDataCount(); i++)
            {
                s_compound_info.s_compound_info_data data = s_compound_info.GetDataById(i);
                if (Array.IndexOf(data.frontid.Split(','), itemId.ToString()) >= 0)
                {
                    return data;
                }
            }
            return null;
        }

        static int GetComposeNeed(int itemId)
        {
            s_compound_info.s_compound_info_data data = GetCompound(itemId);
            return data == null ? 0 : data.number;
        }
    }
}
