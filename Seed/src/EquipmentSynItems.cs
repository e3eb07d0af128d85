/*
 * Builds a vertical list of rows cloned from a template and scrolls it by moving this object's
 * local y between 0 and topLimitHeight. CreateItems resets the position, rebuilds the rows, puts
 * the highlight on the first row and computes the scroll limit. Drags and the arrow buttons then
 * go through MoveTop and MoveBottom, which clamp the position and switch the two hints. Until
 * CreateItems sets a positive limit, OnDrag does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Same scrolling list as the orange list, but it also handles an empty result.
/// </summary>
public class EquipmentSynItems : MonoBehaviour
{

    public GameObject CopyItem;
    public List<EquipmentSynItem> EquipmentSynItemsList = new List<EquipmentSynItem>();
    public GameObject mClickItemEffect;
    public float FrameHeight = 105.0f;
    private float topLimitHeight = 0;

    public GameObject topEffect;
    public GameObject bottomEffect;

    /// <summary>
    /// 静态对象
    /// </summary>
    public static EquipmentSynItems Instance = null;
    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 生产
    /// </summary>
    /// <param name="count"></param>
    public void CreateItems(int count)
    {
      
        ClearItems();
        // The list returns to the top first, so the first row's world position is correct for the
        // highlight below.
        transform.localPosition = Vector3.zero;
        for (int i = 0; i < count; i++)
        {
            GameObject item = Instantiate(CopyItem) as GameObject;
            // Clones share the template's parent. Scale is reset because assigning a parent keeps
            // the world scale.
            item.transform.parent = CopyItem.transform.parent;
            item.transform.localScale = new Vector3(1, 1, 1);
            // Row i sits i * FrameHeight below the origin; for example, row 2 is at y = -210.
            item.transform.localPosition = new Vector3(0, -i * FrameHeight, 0);
            EquipmentSynItem obj = item.GetComponent<EquipmentSynItem>();
            obj.Id = i;
            obj.name = "item_" + i;
            EquipmentSynItemsList.Add(obj);
        }
		 // With no items the highlight and both hints are hidden; topLimitHeight keeps its earlier
		 // value.
		 if(EquipmentSynItemsList.Count > 0)
		 {
			SetClickItemEffect(EquipmentSynItemsList[0].transform.position);
			mClickItemEffect.transform.localScale = Vector3.one;
	        // The template is shrunk, not destroyed, so later calls can still clone it.
	        CopyItem.transform.localScale = Vector3.zero;

	        // Five rows are visible; 7 items allow (7 - 5) * 105 = 210 of scrolling.
	        topLimitHeight = (EquipmentSynItemsList.Count - 5) * FrameHeight;
		       // Five rows or fewer give zero or less, which is clamped to 0 so OnDrag ignores
		       // scrolling.
		       if (topLimitHeight <= 0)
		       {
		            topLimitHeight = 0;
		            bottomEffect.SetActive(false);
		       }
		       else
		       {
		           bottomEffect.SetActive(true);
		       }
		       topEffect.SetActive(false);
		  }
		 else
		 {
			mClickItemEffect.transform.localScale = Vector3.zero;
            CopyItem.transform.localScale = Vector3.zero;
            bottomEffect.SetActive(false);
            topEffect.SetActive(false);
		}

    }


    void ClearItems()
    {
        for (int i = 0; i < EquipmentSynItemsList.Count; i++)
        {
            // Rows are destroyed at once, so none are left beside the new clones made in the same
            // call.
            DestroyImmediate(EquipmentSynItemsList[i].gameObject);
        }
        EquipmentSynItemsList.Clear();
    }

    public void SetClickItemEffect(Vector3 pos)
    {
        mClickItemEffect.transform.position = pos;
    }

    public void SetClickItemEffectByIndex(int index)
    {
        // index must be below the row count, or the list indexer throws.
        SetClickItemEffect(EquipmentSynItemsList[index].transform.position);

    }
    

    /// <summary>
    /// Ignores drags when everything fits, and small moves of 5 units or less.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        if (topLimitHeight <= 0)
        {
            return;
        }
        if (Mathf.Abs(delta.y) > 5)
        {
            if (delta.y < 0)
            {
                MoveBottom(delta.y);
            }
            else
            {
                MoveTop(delta.y);
            }
        }
    }

    public void MoveBottom(float deltaVal)
    {
        // Moving down pushes rows below the view, so the bottom hint shows.
        bottomEffect.SetActive(true);
        Vector3 pos = transform.localPosition;
        pos.y += deltaVal;
        // At 0 the first row is at the top, so nothing is hidden above.
        if (pos.y < 0)
        {
            pos.y = 0;
            topEffect.SetActive(false);
        }
        transform.localPosition = pos;
    }

    public void MoveTop(float deltaVal)
    {
        topEffect.SetActive(true);
        Vector3 pos = transform.localPosition;
        pos.y += deltaVal;
        // With 7 rows the limit is 210. From 200, a move of 315 gives 515, which is clamped to
        // 210, and the bottom hint hides.
        if (pos.y > topLimitHeight)
        {
            pos.y = topLimitHeight;
            bottomEffect.SetActive(false);
        }
        transform.localPosition = pos;
    }

    public void ClickMoveTop()
    {
        // One press scrolls three rows (315 units at the default height), clamped like a drag.
        MoveTop(3 * FrameHeight);
    }

    public void ClickMoveBottom()
    {
        MoveBottom(-3 * FrameHeight);
    }

}
