/*
 * Splits the selected tab's item ids into pages holding as many ids as a page has tiles, fills the
 * visible page from the model, and updates the arrows and page counter. Turning a page clones a
 * hidden template page, fills it, then tweens it in from one side while the old page slides out
 * the other. A flag blocks further turns until the tween ends and the old page is destroyed. The
 * selected tab id is read from the stronger view's instance, which must exist.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class StrengthenItemsGroup : MonoBehaviour {
    /// <summary>
    /// One inner list per page, holding that page's item ids in slot order.
    /// </summary>
    private List<List<int>> itemsID = new List<List<int>>();
    /// <summary>
    /// Zero-based; set to -1 while the tab has no items.
    /// </summary>
    private int currentPageNum = 0;
    private int maxPageNum =0;
    public Transform leftArrow;
    public Transform rightArrow;
    public UILabel currentPageLbl;
    public UILabel maxPageLbl;

    public StrengthenItemsPage itemsPage;
    public GameObject pageCopy;
    [HideInInspector]
    public GameObject previousPage;

    /// <summary>
    /// Off-screen local positions 620 units to either side, where pages start or finish a slide.
    /// </summary>
    private Vector3 prePagePos = new Vector3(-620f, 0, 0);
    private Vector3 postPagePos = new Vector3(620, 0, 0);
    private bool isDragging;

	// Use this for initialization
	void Start () 
    {
        // The template is only cloned, never shown itself, so it is hidden by zero scale.
        pageCopy.transform.localScale = Vector3.zero;
	}

    /// <summary>
    /// Restarts at the first page before refreshing everything.
    /// </summary>
    public void EnterPage()
    {
        currentPageNum = 0;
        UpdateViewState();
    }
    //--------------------------Update the state--------------------------//
    public void UpdateViewState()
    {
        // Pages must be rebuilt first, because the arrow, counter and tile steps all read the page
        // count and current page that this sets.
        SyncItemsID();

        UpdateArrowState();
        UpdatePageNumState();
        UpdateItemsViewState();     
    }

    private void UpdatePageNumState()
    {
        maxPageLbl.text = maxPageNum.ToString();
        // Shown one-based, so with no items the counter reads 0 of 0.
        currentPageLbl.text = (currentPageNum + 1).ToString();
    }

    private void UpdateArrowState()
    {  
        // The left arrow is hidden on the first page and in the empty state (-1).
        if (currentPageNum == 0  || currentPageNum == -1) //no pre page
        {
            leftArrow.localScale = Vector3.zero; 
        }
        else
        {
            leftArrow.localScale = Vector3.one;
        }

        // The right arrow is hidden on the last page or when there are no pages; with 3 pages that
        // is page index 2.
        if (currentPageNum == maxPageNum - 1 || maxPageNum == 0) // no post page
        {
            rightArrow.localScale = Vector3.zero;
        }
        else
        {
            rightArrow.localScale = Vector3.one;
        }
    }

    private void UpdateItemsViewState()
    {
        if (maxPageNum == 0)
        {
            for (int i = 0; i < itemsPage.items.Length; ++i) // close all
            {
                itemsPage.items[i].Close();
            }
            return;
        }
        for (int i = 0; i < itemsPage.items.Length; ++i )
        {
            // Slots past the last id on a short final page are closed; e.g. 7 ids with 3 tiles per
            // page leave the third page one id, so tiles 1 and 2 close.
            if (itemsID.Count ==0 || i >= itemsID[currentPageNum].Count) //close this item
            {
                itemsPage.items[i].Close();
                continue;
            }

            // Each id is looked up again in the model under the currently selected tab.
            StrengthenItemModel.ItemInfo info = StrengthenItemModel.Instance.GetItemInfo(IWantStrongerView.Instance.currentSelectedTabID, itemsID[currentPageNum][i]);
            itemsPage.items[i].UpdateView(info);
        }
    }

    //--------------------------Utility functions--------------------------//
    private void GetItemPosition(int id, ref int page, ref int pos)
    {
        // Finds the page and slot of an id; when it is absent, page and pos keep whatever values
        // the caller passed in.
        for (int i = 0; i < itemsID.Count; ++i)
        {
            for (int j = 0; j < itemsID[i].Count; ++j)
            {
                if (itemsID[i][j] == id)// find selected item
                {
                    page = i;
                    pos = j;
                    return;
                }
            }
        }
    }
    //--------------------------Left & Right count function-------------------------//
    //turn left
    public void OnDrag(Vector2 delta)
    {
        // Input is ignored while a slide runs, so at most one extra page exists at a time.
        if (isDragging)
        {
            return;
        }
        // Only horizontal moves over 5 units count; a negative move goes forward a page, a
        // positive one back, and nothing happens at either end.
        if (Mathf.Abs(delta.x) > 5)
        {
            if (delta.x < 0)
            {
                if (currentPageNum < maxPageNum - 1)
                {
                    ++currentPageNum;
                    PageMove(true);
                }
            }
            else if (currentPageNum > 0)
            {
                --currentPageNum; //turn right
                PageMove(false);
            }
            
        }
    }

    /// <summary>
    /// With isLeft the old page slides to -620 and the new one enters from +620; false mirrors
    /// this. The page number must already be changed, since the new page is filled here.
    /// </summary>
    private void PageMove(bool isLeft)
    {
        isDragging = true;
        Vector3 postPos = Vector3.zero;
        Vector3 prePos = Vector3.zero;
        
        if (isLeft)
        {
            prePos = prePagePos;
            postPos = postPagePos;
        }
        else
        {
            prePos = postPagePos;
            postPos = prePagePos;
        }
        // The old page is remembered so PageMoveEnd can destroy it after the tween.
        previousPage = itemsPage.gameObject;

        iTween.MoveTo(previousPage, iTween.Hash("position", prePos, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));

        GameObject page = Instantiate(pageCopy) as GameObject;
        page.transform.parent = itemsPage.transform.parent;
        page.transform.localScale = Vector3.one;
        page.transform.localPosition = postPos;


        // Pointing itemsPage at the clone before refreshing is what makes UpdateViewState fill the
        // new page instead of the old one.
        itemsPage = page.GetComponent<StrengthenItemsPage>();

        UpdateViewState();


        // Both tweens last 0.5 seconds; this one's completion callback on this object ends the
        // slide.
        iTween.MoveTo(page, iTween.Hash("position", Vector3.zero, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "PageMoveEnd", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Destroys the old page, snaps the new one to the centre and allows dragging again.
    /// </summary>
    private void PageMoveEnd()
    {
        Destroy(previousPage);
        itemsPage.gameObject.transform.localPosition = Vector3.zero;
        isDragging = false;
    }


    /// <summary>
    /// Pulls the tab's id list from the model and rebuilds the page lists in place.
    /// </summary>
    private void SyncItemsID()
    {
        List<int> currentIDList = new List<int>();

        StrengthenItemModel.Instance.GetItemIDList(IWantStrongerView.Instance.currentSelectedTabID, ref currentIDList);

        // With no ids there are zero pages and the page number becomes -1, so both arrows and all
        // tiles are hidden.
        if (currentIDList.Count == 0)
        {
            itemsID.Clear();
            maxPageNum = itemsID.Count;

            currentPageNum = -1;
            return;
        }
        else
        {
            // Ceiling division: 7 ids over 3 tiles gives (7 + 2) / 3 = 3 pages.
            int size = (currentIDList.Count + itemsPage.ItemsCountPerPage - 1) / itemsPage.ItemsCountPerPage;
            Resize(itemsID, size);   // PageNumber = (ItemCount + ItemCountPerPage - 1) / ItemCountPerPage
        }


        for (int i = 0; i < currentIDList.Count; ++i)
        {
            // Each page is grown to a full page before a slot in it is written, so indexing never
            // runs past its end.
            Resize(itemsID[i / itemsPage.ItemsCountPerPage], itemsPage.ItemsCountPerPage);
            itemsID[i / itemsPage.ItemsCountPerPage][i % itemsPage.ItemsCountPerPage] = currentIDList[i];
        }

        // A partial final page is then trimmed to its real count, e.g. 7 % 3 = 1 id, so later
        // tiles close.
        if (currentIDList.Count % itemsPage.ItemsCountPerPage != 0)
        {
            Resize(itemsID[itemsID.Count - 1], currentIDList.Count % itemsPage.ItemsCountPerPage);
        }

        maxPageNum = itemsID.Count;
        // Coming back from the empty state restarts at the first page; otherwise the current page
        // number is kept.
        if (currentPageNum < 0)
        {
            currentPageNum = 0;
        }

    }

    /// <summary>
    /// Grows or shrinks a list to size, trimming from the end or appending new default-constructed
    /// elements, so existing elements are kept.
    /// </summary>
    public static void Resize<T>(List<T> l, int size) where T : new()
    {
        if (size < l.Count)
        {
            l.RemoveRange(size, l.Count - size);
        }
        if (size > l.Count)
        {
            int addCount = size - l.Count;
            for (int i = 0; i < addCount; ++i)
            {
                l.Add(new T());
            }
        }
    }
}
