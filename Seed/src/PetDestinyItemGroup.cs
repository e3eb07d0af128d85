/*
 * Keeps a pool of PetDestinyItem rows cloned from a hidden template and stacked downward.
 * UpdateView grows the pool when more items arrive, hides surplus rows without destroying them,
 * sets the panel's scroll bottom and arrow, and shows a tip when there are no items. The pool
 * never shrinks, so rows are reused across calls.
 */
using System.Collections.Generic;
using UnityEngine;
public class PetDestinyItemGroup : MonoBehaviour
{
    public PetDestinyItem item;
    public UIWidget itemBoder;
    public UIPanelController panelCtrl;
    public UIPanel panel;
    public UILabel tip;
    public int gap;

    private List<PetDestinyItem> itemList = new List<PetDestinyItem>();

    /// <summary>
    /// The growth loop in UpdateView reads the entry before each new one, and this first clone
    /// supplies it. Start must therefore run before UpdateView grows the list.
    /// </summary>
    void Start()
    {
        PetDestinyItem temItem0 = Instantiate(item) as PetDestinyItem;
        temItem0.transform.parent = item.transform.parent;
        temItem0.transform.localScale = Vector3.one;
        temItem0.transform.localPosition = item.transform.localPosition;
        itemList.Add(temItem0);

        item.transform.localScale = Vector3.zero;
    }

    public void UpdateView(List<PetDestiny.PetDestinyItem> items, string nonexistTip)
    {
        if (itemList.Count < items.Count)
        {
            int num = items.Count - itemList.Count;
            for (int i = 0; i < num; i++)
            {
                itemList.Add(Instantiate(item) as PetDestinyItem);
                PetDestinyItem lastItem = itemList[itemList.Count - 1];//创建出来的item
                PetDestinyItem lastItem2 = itemList[itemList.Count - 2];//创建出来的item的前一个一定有
                lastItem.transform.parent = lastItem2.transform.parent;
                lastItem.transform.localScale = Vector3.one;
                Vector3 temPos = lastItem2.transform.localPosition;
                // Each new row drops by the border height plus gap. With height 100 and gap 10, a
                // row below y 0 lands at −110.
                temPos.y = temPos.y - itemBoder.height-gap;
                lastItem.transform.localPosition = temPos;
            }
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].transform.localScale = Vector3.one;//确保它可见
            }
        }
        else
        {
            for (int i = 0; i < items.Count; i++)
            {
                itemList[i].transform.localScale = Vector3.one;
            }

            // Surplus rows from a longer earlier list are hidden but kept for reuse.
            for (int i = items.Count; i < itemList.Count; i++)
            {
                itemList[i].transform.localScale = Vector3.zero;
            }
        }

        // For example, 3 items at 100 + 10 give 330. Against a clip height of 300 the panel
        // scrolls by 30 and the bottom arrow shows.
        int totalH = (itemBoder.height + gap) * items.Count;
        if (totalH > panel.clipRange.w)
        {
            panelCtrl.SetBottom(totalH-panel.clipRange.w);
            panelCtrl.Arrow_bottom.transform.localScale = Vector3.one;
        }
        else
        {
            panelCtrl.SetBottom(0);
            panelCtrl.Arrow_bottom.transform.localScale = Vector3.zero;
        }

        // With no items, the else branch above has already hidden every row, so returning here
        // leaves only the tip visible.
        if (items.Count == 0)
        {
            tip.text = nonexistTip;
            tip.transform.localScale = Vector3.one;
            return;
        }
        else
        {
            tip.transform.localScale = Vector3.zero;
        }

        // After the branches above, itemList.Count is never less than items.Count, so every item
        // gets a row.
        for (int i = 0; i < itemList.Count && i < items.Count; i++)
        {
            itemList[i].UpdateView(items[i]);
        }
    }
}
