/*
 * Lazily created singleton that stores the tab list and looks up tabs and items by id for the
 * strengthen view. Lookups return null, or leave an empty result, when the list, the tab or its
 * items are missing. InitItemTabs must be called before UpdateItem, which does not check for a
 * missing list. Adding or updating an item asks the stronger view, when one exists, to rebuild its
 * pages so they read the changed data.
 */
using System.Collections.Generic;

public class StrengthenItemModel 
{
    private static StrengthenItemModel instance = null;
    public static StrengthenItemModel Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new StrengthenItemModel();
            }
            return instance;
        }
    }
    private List<ItemTabInfo> itemTabs;
    public class ItemInfo
    {
        public string name;
        public string description;
        public string tag;
        public string iconName;
        public int id;
    }

    public class ItemTabInfo
    {
        public string tabName;
        public int id;
        public List<ItemInfo> items;
    }

    /// <summary>
    /// Stores the caller's list itself, so later changes the caller makes to that list show through
    /// here.
    /// </summary>
    public void InitItemTabs(List<ItemTabInfo> infoList)
    {
        itemTabs = infoList;
    }

    /* Get a item tab info by ID*/
    public ItemTabInfo GetItemTabInfo(int id)
    {
        if (itemTabs == null)
        {
            return null;
        }

        // Linear scan; with duplicate tab ids the first one wins.
        foreach (var info in itemTabs)
        {
            if (info.id == id)
            {
                return info;
            }
        }

        return null;
    }

    /* Get a item info by tab ID and item ID*/
    public ItemInfo GetItemInfo(int tabID, int itemID)
    {
        ItemTabInfo tabInfo = GetItemTabInfo(tabID);
        if (tabInfo == null)
        {
            return null;
        }

        if (tabInfo.items == null)
        {
            return null;
        }

        foreach (var item in tabInfo.items)
        {
            if (item.id == itemID)
            {
                return item;
            }
        }

        return null;
    }

    /* Get a item ID list by tab ID */
    public void GetItemIDList(int tabID, ref List<int> results)
    {
        // The list is cleared first, so a missing tab or missing items list leaves it empty
        // instead of stale.
        results.Clear();
        ItemTabInfo tabInfo = GetItemTabInfo(tabID);
        if (tabInfo == null)
        {
            return;
        }
        if (tabInfo.items == null)
        {
            return;
        }
        // Ids keep the tab's item order, which decides their page and slot in the items group.
        foreach (var item in tabInfo.items)
        {
            results.Add(item.id);
        }

    }

    /* Add a new item to model by tab ID and item info*/
    public void AddItem(int tabID, ItemInfo info)
    {
        ItemTabInfo tabInfo = GetItemTabInfo(tabID);
        if (tabInfo == null)
        {
            return;
        }
        if (tabInfo.items == null)
        {
            return;
        }
        // The item is appended with no duplicate-id check; a missing tab or items list drops it
        // without notice.
        tabInfo.items.Add(info);

        if (IWantStrongerView.Instance == null)
        {
            return;
        }
        IWantStrongerView.Instance.UpdateViewState();

    }

    /// <summary>
    /// Copies the display fields onto every stored item with a matching id in any tab and refreshes
    /// the view once per match; it throws if the tabs were never set or a tab has null items.
    /// </summary>
    public void UpdateItem(ItemInfo info)
    {
        foreach (var itemTab in itemTabs)
        {
            foreach (var item in itemTab.items)
            {
                if (item.id == info.id)
                {
                    item.iconName = info.iconName;
                    item.description = info.description;
                    item.name = info.name;
                    item.tag = info.tag;
                    if (IWantStrongerView.Instance != null)
                        IWantStrongerView.Instance.UpdateViewState();
                }
            }
        }
    }
}
