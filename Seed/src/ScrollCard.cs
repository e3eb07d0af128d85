/*
 * Lays out a row of card items on fixed slot values stored as time stamps, with 0.5 for the centre
 * card, lower values for cards before it and higher values for cards after it. InitScroll places
 * cards at once, while ScrollTo only sets targets. Update steps every card and, once no card
 * reports motion, sets CenterIndex from the card whose origin sits at 0.5, which notifies the
 * object given to SetParent.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScrollCard
{
    public AnimationCurve PositionCurve; //位移曲线
    public AnimationCurve ScaleCurve;//缩放曲线
    /// <summary>
    /// Starts at 0, so setting CenterIndex to 0 before any move sends no message.
    /// </summary>
    private int centercard;

	private GameObject delegateObj;
	public void SetParent(GameObject obj)
	{
		this.delegateObj = obj;		
	}
	
	/// <summary>
	/// Setting a new value tells the parent object through the SetSelectedIndex message; setting
	/// the same value sends nothing. SetParent must come first.
	/// </summary>
	public int CenterIndex
	{
		get{ return this.centercard;}
		set
		{
			if(value == centercard) return;
			centercard = value;
			delegateObj.SendMessage("SetSelectedIndex", value.ToString());       
		}
	}
    public List<ScrollCardItem> mCardList = new List<ScrollCardItem>();
	
    /// <summary>
    /// 添加一个Item
    /// </summary>
    public virtual void AddItem(ScrollCardItem item)
    {
		if(item == null) return;
		item.parent = this;
		// The index is the count before adding, so the first card gets 0.
		item.index = mCardList.Count;
		mCardList.Add(item);	
    }

    /// <summary>
    /// 初始化位置
    /// </summary>
    /// <param name="centerIndex"></param>
    public void InitScroll(int centerIndex)
    {
        // An out-of-range index falls back to 0. On an empty list neither loop runs.
        if (centerIndex >= mCardList.Count || centerIndex < 0)
        {
            centerIndex = 0;
        }
        // With seven cards and centre 3, the slots are 0.1, 0.3, 0.4, 0.5, 0.6, 0.7 and 0.9. Cards
        // three or more places away share 0.1 or 0.9.
        for (int i = 0; i < centerIndex; i++)
        {
            if (i == centerIndex - 1)
            {
                mCardList[i].OriginTimeStamp = 0.4f;
            }
            else if (i == centerIndex - 2)
            {
                mCardList[i].OriginTimeStamp = 0.3f;
            }
            else
            {
                mCardList[i].OriginTimeStamp = 0.1f;
            }
            // Target equals origin, so the card has nowhere to go and Refresh shows it at its slot
            // at once.
            mCardList[i].TargetTimeStamp = mCardList[i].OriginTimeStamp;
            mCardList[i].Refresh();
        }
        for (int i = centerIndex; i < mCardList.Count; i++)
        {
            if (i == centerIndex)
            {
                mCardList[i].OriginTimeStamp = 0.5f;
            }
            else if (i == centerIndex + 1)
            {
                mCardList[i].OriginTimeStamp = 0.6f;
            }
            else if (i == centerIndex + 2)
            {
                mCardList[i].OriginTimeStamp = 0.7f;
            }
            else
            {
                mCardList[i].OriginTimeStamp = 0.9f;
            }
            mCardList[i].TargetTimeStamp = mCardList[i].OriginTimeStamp;
            mCardList[i].Refresh();
        }
    }

    /// <summary>
    /// 滚动到
    /// </summary>
    /// <param name="centerIndex"></param>
    public void ScrollTo(int centerIndex)
    {
        // Unlike InitScroll, an out-of-range index is ignored, so scrolling past either end does
        // nothing.
        if (centerIndex >= mCardList.Count || centerIndex < 0)
        {
            return;
        }
        // s collects the targets as text but is never read.
        string s = centerIndex.ToString() + "|";
        // The slot values match InitScroll, but only targets change here; origins are left for
        // each card's own Update to handle.
        for (int i = 0; i < centerIndex; i++)
        {
            if (i == centerIndex - 1)
            {
                mCardList[i].TargetTimeStamp = 0.4f;
            }
            else if (i == centerIndex - 2)
            {
                mCardList[i].TargetTimeStamp = 0.3f;
            }
            else
            {
                mCardList[i].TargetTimeStamp = 0.1f;
            }
            s = s + "\n" + mCardList[i].TargetTimeStamp.ToString();
        }
        for (int i = centerIndex; i < mCardList.Count; i++)
        {
            if (i == centerIndex)
            {
                mCardList[i].TargetTimeStamp = 0.5f;
            }
            else if (i == centerIndex + 1)
            {
                mCardList[i].TargetTimeStamp = 0.6f;
            }
            else if (i == centerIndex + 2)
            {
                mCardList[i].TargetTimeStamp = 0.7f;
            }
            else
            {
                mCardList[i].TargetTimeStamp = 0.9f;
            }
            s = s + "\n" + mCardList[i].TargetTimeStamp.ToString();
        }

    }

    /// <summary>
    /// 循环刷新
    /// </summary>
    public void Update(float delta)
    {
        mIsMoveing = false;
        // Starting from the current index keeps it unchanged if no card's origin is exactly 0.5.
        // The comparison is exact float equality.
        int new_center_index = CenterIndex;
        for (int i = 0; i < mCardList.Count; i++)
        {
            // A non-zero result from the card marks it as moving.
            int dir = mCardList[i].Update(delta);
            if (dir != 0)
            {
                mIsMoveing = true;
            }
            if (mCardList[i].OriginTimeStamp == 0.5f)
            {
                new_center_index = i;
            }
        }

        // The centre changes only once every card reports zero, so the parent hears of a move
        // once, after it settles.
        if (!mIsMoveing)
        {
            CenterIndex = new_center_index;
        }
    }

    /// <summary>
    /// Cleared and recomputed on every Update, so it reflects the most recent frame.
    /// </summary>
    public bool mIsMoveing = false;
    /// <summary>
    /// 向左滚
    /// </summary>
    public void MapMoveLeft()
    {
        // Scrolling is ignored while any card is still moving.
        if (mIsMoveing)
            return;
        // From the last card this asks for Count, which ScrollTo ignores.
        ScrollTo(CenterIndex + 1);
    }
    /// <summary>
    /// 向右滚
    /// </summary>
    public void MapMoveRight()
    {
        if (mIsMoveing)
            return;
        // From card 0 this asks for -1, which ScrollTo ignores.
        ScrollTo(CenterIndex - 1);
    }

}
