using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// What the bag screen lists: the chosen tab's items with the role's worn equipment before
    /// them, and which items came in since the last use, decompose or wear.
    /// </summary>
    class ModulBagMgr
    {
        private static ModulBagMgr instance = null;
        public static ModulBagMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ModulBagMgr();
                }
                return instance;
            }
        }

        public enum BagTagE
        {
            All,
            Equip,
            Item,
        }

        public BagTagE bagType = BagTagE.All;

        private List<BagInfo> roleEquips = new List<BagInfo>();
        private List<int> addBagItems = new List<int>();

        private ModulBagMgr()
        {
            BagMgr.Instance.RegisterUpdateItem(UpdateItem);
        }

        void UpdateItem(int itemId, int num, int addNum, bool bHide)
        {
            if (addNum > 0 && !bHide && !addBagItems.Contains(itemId))
            {
                addBagItems.Add(itemId);
            }
        }

        public void ClearAddBagItems()
        {
            addBagItems.Clear();
        }

        /// <summary>
        /// The items that came in since ClearAddBagItems, in the order they came.
        /// </summary>
        public List<int> GetAddBagItems()
        {
            return addBagItems;
        }

        public void RemoveRoleEquip()
        {
            roleEquips.Clear();
        }

        /// <summary>
        /// Takes the worn pieces, slot by slot, into the list again.
        /// </summary>
        public void AddRoleEquip()
        {
            roleEquips.Clear();
            for (int pos = (int)EquipmentCommon.EquipPositionTypeE.WEAPON; pos <= (int)EquipmentCommon.EquipPositionTypeE.NECKLACE; pos++)
            {
                int itemId = BagMgr.GetRoleEquipId(pos);
                if (itemId > 0)
                {
                    BagInfo info = new BagInfo();
                    info.itemId = itemId;
                    info.itemNum = 1;
                    info.usingequip = true;
                    roleEquips.Add(info);
                }
            }
        }

        /// <summary>
        /// The entries of the chosen tab: worn equipment first, then the bag, best first. The
        /// equipment tab holds role and pet equipment, the item tab everything else.
        /// </summary>
        public List<BagInfo> GetShowItems()
        {
            List<BagInfo> list = new List<BagInfo>();
            BagMgr.Instance.SortItem();
            List<BagInfo> all = new List<BagInfo>(roleEquips);
            for (int i = 0; i < BagMgr.Instance.GetItemsCount(); i++)
            {
                all.Add(BagMgr.Instance.GetItemByIndex(i));
            }
            foreach (BagInfo info in all)
            {
                int bigtype = s_item_info.GetDataById(info.itemId).bigtype;
                bool isEquip = bigtype == 1 || bigtype == 2;
                if (bagType == BagTagE.All || (bagType == BagTagE.Equip) == isEquip)
                {
                    list.Add(info);
                }
            }
            return list;
        }
    }
}
