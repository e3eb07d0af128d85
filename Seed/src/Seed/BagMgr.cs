using System;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The role's bag: how many of each item it holds, filled from the server's list and kept in
    /// step by the sync pushes. Screens hear of each change through RegisterUpdateItem.
    /// </summary>
    class BagMgr
    {
        private static BagMgr instance = null;
        public static BagMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BagMgr();
                }
                return instance;
            }
        }

        /// <summary>
        /// The item, how many are held now, the change, and whether it came with the full list.
        /// </summary>
        public delegate void UpdateItemEvent(int itemId, int num, int addNum, bool bHide);

        /// <summary>
        /// bigtype of the items that give stamina.
        /// </summary>
        public const int STAMINA_ITEM_TYPE = 8;

        /// <summary>
        /// Told the item and how many are held now after each change, for tasks that ask for items.
        /// </summary>
        public Action<int, int> taskItemAction;
        /// <summary>
        /// The item the bag screen asked to wear; UpdateEquip puts it into its slot.
        /// </summary>
        public int wearItemId;

        private List<BagInfo> items = new List<BagInfo>();
        private UpdateItemEvent updateItem;

        public void Clear()
        {
            items.Clear();
        }

        public void RegisterUpdateItem(UpdateItemEvent handler)
        {
            updateItem += handler;
        }

        public void UnRegisterUpdateItem(UpdateItemEvent handler)
        {
            updateItem -= handler;
        }

        /// <summary>
        /// Adds num of an item (negative for a removal); an item that runs out leaves the bag.
        /// </summary>
        public void AddItem(int itemId, int num, bool bHide, int from, int reserve)
        {
            BagInfo info = GetItemById(itemId);
            if (info == null)
            {
                info = new BagInfo();
                info.itemId = itemId;
                info.devourExp = s_item_info.GetDataById(itemId).upgradeexp;
                items.Add(info);
            }
            info.itemNum += num;
            if (info.itemNum <= 0)
            {
                items.Remove(info);
            }
            int count = Math.Max(info.itemNum, 0);
            if (updateItem != null)
            {
                updateItem(itemId, count, num, bHide);
            }
            if (taskItemAction != null)
            {
                taskItemAction(itemId, count);
            }
        }

        public BagInfo GetItemById(int itemId)
        {
            return items.Find(info => info.itemId == itemId);
        }

        public int GetItemNumById(int itemId)
        {
            BagInfo info = GetItemById(itemId);
            return info == null ? 0 : info.itemNum;
        }

        public int GetItemsCount()
        {
            return items.Count;
        }

        public BagInfo GetItemByIndex(int index)
        {
            return items[index];
        }

        /// <summary>
        /// Best quality first, then by item id, so the order is the same every time.
        /// </summary>
        public void SortItem()
        {
            items.Sort((a, b) =>
            {
                int qa = s_item_info.GetDataById(a.itemId).quality;
                int qb = s_item_info.GetDataById(b.itemId).quality;
                return qa != qb ? qb.CompareTo(qa) : a.itemId.CompareTo(b.itemId);
            });
        }

        /// <summary>
        /// True when the bag holds an item that gives stamina, which is used before buying stamina.
        /// </summary>
        public bool IsNeedStaminaTips()
        {
            return items.Exists(info => s_item_info.GetDataById(info.itemId).bigtype == STAMINA_ITEM_TYPE);
        }

        /// <summary>
        /// Marks a piece of role equipment of the role's career as better or worse than the piece
        /// worn in its slot (an empty slot is always worse).
        /// </summary>
        public void CompareRoleEquipById(int itemId)
        {
            BagInfo info = GetItemById(itemId);
            if (info == null)
            {
                return;
            }
            s_item_info.s_item_info_data data = s_item_info.GetDataById(itemId);
            info.upTag = 0;
            if (data.bigtype == 1 && data.requireCareer == App.game.localUserData.Career)
            {
                int worn = GetRoleEquipId(data.smalltype);
                info.upTag = worn == 0 || s_item_info.GetDataById(worn).fighting < data.fighting ? 1 : 2;
            }
        }

        /// <summary>
        /// After a wear: the asked item goes into its slot and the bag is compared again.
        /// </summary>
        public void UpdateEquip()
        {
            if (wearItemId == 0)
            {
                return;
            }
            SetRoleEquipId(s_item_info.GetDataById(wearItemId).smalltype, wearItemId);
            wearItemId = 0;
            foreach (BagInfo info in items)
            {
                CompareRoleEquipById(info.itemId);
            }
        }

        /// <summary>
        /// The item worn in a slot (EquipmentCommon.EquipPositionTypeE), 0 for none.
        /// </summary>
        public static int GetRoleEquipId(int pos)
        {
            LocalUserData user = App.game.localUserData;
            switch ((EquipmentCommon.EquipPositionTypeE)pos)
            {
                case EquipmentCommon.EquipPositionTypeE.WEAPON: return user.weapon;
                case EquipmentCommon.EquipPositionTypeE.RING: return user.ring;
                case EquipmentCommon.EquipPositionTypeE.HEAD: return user.head;
                case EquipmentCommon.EquipPositionTypeE.CHEST: return user.chest;
                case EquipmentCommon.EquipPositionTypeE.SHOES: return user.shoes;
                case EquipmentCommon.EquipPositionTypeE.NECKLACE: return user.necklace;
            }
            return 0;
        }

        public static void SetRoleEquipId(int pos, int itemId)
        {
            LocalUserData user = App.game.localUserData;
            switch ((EquipmentCommon.EquipPositionTypeE)pos)
            {
                case EquipmentCommon.EquipPositionTypeE.WEAPON: user.weapon = itemId; break;
                case EquipmentCommon.EquipPositionTypeE.RING: user.ring = itemId; break;
                case EquipmentCommon.EquipPositionTypeE.HEAD: user.head = itemId; break;
                case EquipmentCommon.EquipPositionTypeE.CHEST: user.chest = itemId; break;
                case EquipmentCommon.EquipPositionTypeE.SHOES: user.shoes = itemId; break;
                case EquipmentCommon.EquipPositionTypeE.NECKLACE: user.necklace = itemId; break;
            }
        }
    }
}
