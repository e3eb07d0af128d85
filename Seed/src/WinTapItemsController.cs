/*
 * Builds a vertical list of tab items from a hidden template and marks the chosen tab active.
 * CreateItem rebuilds the list, activates the first tab and sets the scroll panel's lower limit
 * from the list height. The Set methods then fill, lock or highlight tabs by index. GetTapItem and
 * the Set methods do not check the index, so an out-of-range one throws from the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class WinTapItemsController : MonoBehaviour
{
    public GameObject CopyItem;

    public UIPanelController PanelCtrl;

    public UIPanel panel;

    /// <summary>
    /// Negative so that tab i lands i*105 below the first; tab 3 sits at y -315.
    /// </summary>
    private int frameHeight = -105;

    public List<UIWinTapItem> winTapItemList = new List<UIWinTapItem>();

    void Start()
    {

    }

    void Update()
    {

    }

    public void CreateItem(int count)
    {
        // Destroy is deferred to the end of the frame, but the list is emptied now, so new tabs
        // start at index 0.
        ClearItems();

        for (int i = 0; i < count; i++)
        {
            GameObject GameObject_ItemGroup = GameObject.Instantiate(CopyItem) as GameObject;
            GameObject_ItemGroup.transform.parent = CopyItem.transform.parent;
            GameObject_ItemGroup.transform.localScale = Vector3.one;

            GameObject_ItemGroup.transform.localPosition = new Vector3(0, this.frameHeight * i, 0.0f);
            UIWinTapItem itemC = GameObject_ItemGroup.GetComponent<UIWinTapItem>();
            itemC.name = "item_" + i.ToString();
            this.winTapItemList.Add(itemC);
        }
        if (count > 0)
        {
            winTapItemList[0].OnActive(true);
        }

        CopyItem.transform.localScale = Vector3.zero;

        // List height is count*105, compared with the panel's clip height; e.g. 6 tabs = 630 in a
        // 400-high clip sets bottom to 230, while a list that fits gets 0 and the bottom arrow is
        // hidden.
        if ((-this.winTapItemList.Count * this.frameHeight) <= panel.clipRange.w)
        {
            PanelCtrl.bottom = 0;
            PanelCtrl.Arrow_bottom.localScale = Vector3.zero;
        }
        else
        {
            PanelCtrl.bottom = (-this.winTapItemList.Count * this.frameHeight) - panel.clipRange.w;
        }
    }

    public void ClearItems()
    {
        for (int i = 0; i < this.winTapItemList.Count; i++)
        {
            GameObject.Destroy(this.winTapItemList[i].gameObject);
        }
        this.winTapItemList.Clear();
    }

    public UIWinTapItem GetTapItem(int index)
    {
        return this.winTapItemList[index];
    }

    public void SetTapItemInfo(int index, string eventName, string name, string icon, int openLv = 0)
    {
        // The event name and open level go on the inactive tab's button, with the open level
        // stored as text in Tag.
        NGUIButtonEvent buttonCustom = winTapItemList[index].DisActiveTap.GetComponent<NGUIButtonEvent>();
        buttonCustom.EventName = eventName;
        buttonCustom.Tag = openLv.ToString();

        // Active and inactive states get the same name and icon.
        winTapItemList[index].ActiveLab = name;
        winTapItemList[index].ActiveIcon = icon;

        winTapItemList[index].DisActiveLab = name;
        winTapItemList[index].DisActiveIcon = icon;
    }

    public void SetLock(int index, bool isLock, string lockLab)
    {
        if (isLock)
        {
            winTapItemList[index].lockTran.localScale = Vector3.one;

            winTapItemList[index].LockLab = lockLab;

            // Locking blanks the inactive label; unlocking only hides the lock, so the label stays
            // empty until SetTapItemInfo is called again.
            winTapItemList[index].DisActiveLab = string.Empty;
        }
        else
        {
            winTapItemList[index].lockTran.localScale = Vector3.zero;
        }
    }

    public void SetEffect(int index, bool isEffect)
    {
        winTapItemList[index].Effect.enabled = isEffect;
    }

    public void OnActive(int index)
    {
        // An index outside the list leaves every tab inactive.
        for (int i = 0; i < this.winTapItemList.Count; i++)
        {
            if (index == i)
            {
                this.winTapItemList[i].OnActive(true);
            }
            else
            {
                this.winTapItemList[i].OnActive(false);
            }
        }
    }
}
