/*
 * Lays out a container's children on a grid of cellWidth by cellHeight cells, or places one new
 * child next to existing ones without a full layout. The three layout methods set mReposition
 * instead of running when they are called in play mode before Start. Start lays out once, and
 * Update runs a pending Reposition and then turns the component off until repositionNow turns it
 * back on. RepositionNew and ResetTeamMessagePosition stack children by measured message height.
 * Each layout ends by refreshing the nearest UIScrollView's scrollbars.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Very basic table functionality. This script is meant to be attached to the window that has
/// the items to align as its child objects.
/// </summary>

[AddComponentMenu("NGUI/Interaction/MyGrid")]
public class MyGrid : UIWidgetContainer
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive = true;
	public Arrangement arrangement;
	public int maxPerLine;
	public bool animateSmoothly = false;
	public bool sorted = false;   // Sorted by name

	Bounds mBounds;
	bool mCalculatedBounds = false;
	bool mStarted = false;
	bool mReposition = false;

	/// <summary>
	/// Trigger a repositioning of the grid.
	/// </summary>

	public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

	/// <summary>
	/// Recalculate the bounds of the children widgets.
	/// </summary>

	public Bounds bounds
	{
		get
		{
			// Computed on the first read only; nothing in this class clears mCalculatedBounds, so
			// later reads return that first result even after children move.
			if (!mCalculatedBounds)
			{
				mCalculatedBounds = true;
				mBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
			}
			return mBounds;
		}
	}

	void Start()
	{
		// Lays the children out once without animating, then restores animateSmoothly.
		mStarted = true;
		// mStarted is already set above, so the Reposition below lays out at once instead of only
		// flagging a pending layout.
		bool smooth = animateSmoothly;
		animateSmoothly = false;
		Reposition();
		animateSmoothly = smooth;
		// Update stays off until repositionNow turns the component back on.
		enabled = false;
	}

	void Update()
	{
		if (mReposition) Reposition();
		// Disabled after each frame, so a pending layout runs in at most one Update per request.
		enabled = false;
	}

	/// <summary>
	/// Sort by name function.
	/// </summary>

	static public int SortByName(Transform a, Transform b)
	{
		// Compares names as plain strings, so item10 sorts before item2.
		return string.Compare(a.name, b.name);
	}

	/// <summary>
	/// Align all widgets using current settings.
	/// </summary>

	[ContextMenu("Reposition")]
	public void Reposition()
	{
		if (Application.isPlaying && !mStarted)
		{
			mReposition = true;
			return;
		}
        mReposition = false;

        

        Transform myTrans = transform;
        int x = 0;
        int y = 0;



        // The sorted layout walks visible children in name order. The unsorted one below walks
        // sibling indices from last to first, so the last child takes the first cell.
        if (sorted)
        {
            List<Transform> list = getAllChildren(sorted);



            for (int i = 0, imax = list.Count; i < imax; ++i)
            {

                Transform t = list[i];
                if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;

                float depth = t.localPosition.z;

                // x counts cells within a line and y counts lines, and z keeps each child's depth;
                // skipped inactive children take no cell. Example, Horizontal, cells 200 by 200,
                // maxPerLine 3: the fourth child lands at (0,-200). Vertical swaps the axes, so
                // lines run downward and advance to the right.
                Vector3 pos = (arrangement == Arrangement.Horizontal) ?
                    new Vector3(cellWidth * x, -cellHeight * y, depth) :
                    new Vector3(cellWidth * y, -cellHeight * x, depth);




				if (animateSmoothly && Application.isPlaying)
					SpringPosition.Begin(t.gameObject, pos, 15f);
				else t.localPosition = pos;


				// A maxPerLine of 0 or less never wraps, so all children stay on one line.
				if (++x >= maxPerLine && maxPerLine > 0)
				{
					x = 0;
					++y;
				}
			}
		}
		else
		{
            for (int i = myTrans.childCount - 1; i >= 0; i -= 1)
            {
                Transform t = myTrans.GetChild(i);
                if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;

                float depth = t.localPosition.z;

                Vector3 pos = (arrangement == Arrangement.Horizontal) ?
                    new Vector3(cellWidth * x, -cellHeight * y, depth) :
                    new Vector3(cellWidth * y, -cellHeight * x, depth);




                if (animateSmoothly && Application.isPlaying)
                    SpringPosition.Begin(t.gameObject, pos, 15f);
                else t.localPosition = pos;


                if (++x >= maxPerLine && maxPerLine > 0)
                {
                    x = 0;
                    ++y;
                }
            }
		}

		// Update the scroll view
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv != null)
		{
			sv.UpdateScrollbars(true);
		}
	}

	public void addNewItemFront(Transform trans)
	{
		// Does nothing unless maxPerLine is positive, and the new transform is then not reparented
		// either.
		if(maxPerLine > 0)
		{
			
			// The reference is the first visible child by name, so one must exist or list[0]
			// throws. count is taken before trans joins and includes hidden children.
			List<Transform> list = getAllChildren(true);

			int count = transform.childCount;
			Transform lastChild = list[0];

			int index = count % maxPerLine;

			Vector3 pos ;

			// When count is a multiple of maxPerLine, the new item goes to the far end of the line
			// above. Example, Horizontal, maxPerLine 3, cells 200 by 100, reference at (0,0): with
			// 3 children it lands at (400,100), with 4 at (-200,0).
			if(index == 0)
			{
				pos = (arrangement == Arrangement.Horizontal) ?
					lastChild.localPosition + new Vector3(cellWidth * (maxPerLine-1) ,cellHeight ,0)
						: lastChild.localPosition +  new Vector3(-cellWidth,-cellHeight * (maxPerLine-1),0);
			}
			else
			{
				pos = (arrangement == Arrangement.Horizontal) ?
					lastChild.localPosition + new Vector3(-cellWidth,0 ,0)
						: lastChild.localPosition +  new Vector3(0,cellHeight ,0);
			}
			
			trans.parent = transform;
			trans.localScale = Vector3.one;
			trans.localPosition = pos;
		}
	}

	public List<Transform> getAllChildren(bool sort)
	{
		List<Transform> list = new List<Transform>();
		for(int i = 0 ; i < transform.childCount ; i++)
		{
			Transform trans = transform.GetChild(i);
			// if (trans) drops destroyed transforms through Unity's null check; inactive children
			// are kept only when hideInactive is off.
			if(trans)
			{
				if(!hideInactive || NGUITools.GetActive(trans.gameObject))
				{
					list.Add(trans);
				}
			}
		}
		if(sort)
		{
			list.Sort(SortByName);
		}
		return list;
	}

	public void addNewItemFoolow(Transform trans)
	{
		if(maxPerLine > 0)
		{
			int count = transform.childCount;
			// Appends after the last sibling, which must exist, since GetChild(-1) throws on an
			// empty container.
			Transform lastChild = transform.GetChild(transform.childCount - 1);

			int index = count % maxPerLine;
			
			Vector3 pos ;
			
			// A count divisible by maxPerLine starts a new line. Example, Horizontal, maxPerLine
			// 3, cells 200 by 100, last child at (400,0): 3 children give (0,-100), and 2 children
			// give (600,0).
			if(index == 0)
			{
				pos = (arrangement == Arrangement.Horizontal) ?
					lastChild.localPosition + new Vector3(-cellWidth * (maxPerLine-1),-cellHeight ,0)
						: lastChild.localPosition +  new Vector3(cellWidth,cellHeight * (maxPerLine-1),0);
			}
			else
			{
				pos = (arrangement == Arrangement.Horizontal) ?
					lastChild.localPosition + new Vector3(cellWidth,0 ,0)
						: lastChild.localPosition +  new Vector3(0,-cellHeight ,0);
			}
			
			trans.parent = transform;
			trans.localScale = Vector3.one;
			trans.localPosition = pos;
		}
	}

	public void addItemWithWidthAndHeight(Transform trans,int offsetwidth = 0,int offsetheight = 0)
	{
		if(maxPerLine > 0)
		{
			int count = transform.childCount;
			// The first child goes to the origin. Later ones are offset from the last sibling with
			// no line wrapping, so maxPerLine only acts as an on switch.
			if(count == 0)
			{
				trans.parent = transform;
				trans.localScale = Vector3.one;
				trans.localPosition = Vector3.zero;
				return;
			}
			Transform lastChild = transform.GetChild(transform.childCount - 1);

			
			Vector3 pos ;
			
			// Horizontal moves down by offsetheight and Vertical moves right by offsetwidth: a
			// last child at (0,-50) with offsetheight 30 puts the new one at (0,-80).
			pos = (arrangement == Arrangement.Horizontal) ?
				lastChild.localPosition + new Vector3(0 ,-offsetheight ,0)
						: lastChild.localPosition +  new Vector3(offsetwidth,0 ,0);


			
			trans.parent = transform;
			trans.localScale = Vector3.one;
			trans.localPosition = pos;
		}
	}

    public void RepositionNew()
    {
        if (Application.isPlaying && !mStarted)
        {
            mReposition = true;
            return;
        }
        mReposition = false;

        Transform myTrans = transform;
        int x = 0;
        int y = 0;
        int offset = 0;


        // Walks from the last child to the first and places each child i above child i-1 by child
        // i's own ChatMessage height plus 5. Child i-1 has not yet moved in this pass, so its
        // current position is the reference. Example, Horizontal: child 0 at (0,0) and a child 1
        // of height 40 give (0,45).
        for (int i = myTrans.childCount - 1; i >= 0; i--)
        {
            Transform t = myTrans.GetChild(i);

            ChatMessage temp = t.GetComponent<ChatMessage>();
            // Hidden children are skipped, yet each still serves as child i-1 for the one above
            // it.
            if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;

            float depth = t.localPosition.z;

            Vector3 pos;

            if (i > 0)
            {
                Transform preTrans = myTrans.GetChild(i - 1);
                // A child without ChatMessage reuses the last offset, which starts at 0; child 0
                // keeps its place and anchors the stack.
                if (temp != null)
                {
                    offset = temp.height + 5;
                }
                pos = (arrangement == Arrangement.Horizontal) ?
                        preTrans.localPosition + new Vector3(0, offset, 0)
                         : preTrans.localPosition + new Vector3(offset, 0, 0);
            }
            else
            {
                pos = t.localPosition;
            }


            if (animateSmoothly && Application.isPlaying)
                SpringPosition.Begin(t.gameObject, pos, 5f);
            else t.localPosition = pos;


            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }

        // Update the scroll view
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null)
        {
            sv.UpdateScrollbars(true);
        }
    }

    public void ResetTeamMessagePosition()
    {
        if (Application.isPlaying && !mStarted)
        {
            mReposition = true;
            return;
        }
        mReposition = false;

        Transform myTrans = transform;
        int x = 0;
        int y = 0;
        int offset = 0;


        // Same stacking as RepositionNew, but each child is measured with
        // TeamMessageItem.getMessageHeight() plus 5.
        for (int i = myTrans.childCount - 1; i >= 0; i--)
        {
            Transform t = myTrans.GetChild(i);

            TeamMessageItem temp = t.GetComponent<TeamMessageItem>();
            if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;

            float depth = t.localPosition.z;

            Vector3 pos;

            if (i > 0)
            {
                Transform preTrans = myTrans.GetChild(i - 1);
                if (temp != null)
                {
                    offset = temp.getMessageHeight() + 5;
                }
                pos = (arrangement == Arrangement.Horizontal) ?
                        preTrans.localPosition + new Vector3(0, offset, 0)
                         : preTrans.localPosition + new Vector3(offset, 0, 0);
            }
            else
            {
                pos = t.localPosition;
            }


            if (animateSmoothly && Application.isPlaying)
                SpringPosition.Begin(t.gameObject, pos, 5f);
            else t.localPosition = pos;


            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }

        // Update the scroll view
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null)
        {
            sv.UpdateScrollbars(true);
        }
    }
}
