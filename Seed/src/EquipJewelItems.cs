/*
 * Builds and scrolls the jewel list. CreateItems clones a template row once per item, stacking the
 * clones downward by FrameHeight. The drag handlers then move this object's local y, clamped at 0
 * on one side and at a top limit set from the row count on the other. Each row reaches this list
 * through the static Instance set in Awake. A bottom effect object is shown while the list sits
 * below the top limit.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipJewelItems : MonoBehaviour
{
    public GameObject CopyItem;
    public List<EquipJewelItem> EquipJewelItemsList = new List<EquipJewelItem>();
    public GameObject mClickItemEffect;
    /// <summary>
    /// Vertical spacing between rows in local units. It is also the unit for the scroll limit and
    /// for ClickMoveTop.
    /// </summary>
    public float FrameHeight = 105f;
    /// <summary>
    /// Highest local y the list may scroll to. It is zero until CreateItems runs.
    /// </summary>
    float topLimitHeight;
    public static EquipJewelItems Instance = null;
    public GameObject bottomEffect;
    void Awake()
    {
        Instance = this;
    }
   
    /// <summary>
    /// Needs count of at least 1, because it reads element 0 afterwards. Rows are appended, so a
    /// second call adds more rows after the existing ones, with Ids starting again at 0.
    /// </summary>
    public void CreateItems(int count)
    {
       

        for (int i = 0; i < count; i++)
        {
            var newPrefab = Instantiate(CopyItem) as GameObject;
            newPrefab.transform.parent = CopyItem.transform.parent;
            newPrefab.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
            // Row i sits i * FrameHeight below the template. With 105, row 3 is at y = -315.
            newPrefab.transform.localPosition = new Vector3(0f, -i * FrameHeight, 0f);
            
            var item = newPrefab.GetComponent<EquipJewelItem>();
            item.Id = i;
            item.name = "item_"+i;
            EquipJewelItemsList.Add(item);
        }
        SetClickItemEffect(
            EquipJewelItemsList[0].transform.position);
        // The template is hidden by scale zero. Each clone sets its own scale to one, so later
        // calls still produce visible rows.
        CopyItem.transform.localScale = Vector3.zero;
        // Scroll room is the height of the rows beyond the first five. With 8 rows at 105 the
        // limit is 315; with five rows or fewer it is zero or negative.
        topLimitHeight = (EquipJewelItemsList.Count - 5) * FrameHeight;
        bottomEffect.SetActive(true);
    }


   public void SetClickItemEffect(Vector3 pos)
    {
        mClickItemEffect.transform.position = pos;
    }
   public void SetClickItemEffectByIndex(int index)
    {
        SetClickItemEffect(EquipJewelItemsList[index].transform.position);

    }


   public void OnDrag(Vector2 delta)
    {
        // Vertical moves of 5 units or less are ignored. The sign decides the direction.
        if (Mathf.Abs(delta.y) > 5f)
        {
            if (delta.y < 0f)
            {
                MoveBottom(delta.y);
            }
            else
            {
                MoveTop(delta.y);
            }
        }


    }
    /// <summary>
    /// A negative delta lowers y, clamped so it never goes below 0. The bottom effect is shown
    /// again here.
    /// </summary>
    public void MoveBottom(float deltaVal)
    {
        
        bottomEffect.SetActive(true);
        Vector3 pos = transform.localPosition;
        pos.y += deltaVal;
        if (pos.y < 0f)
        {
            pos.y = 0f;
        }
        transform.localPosition = pos;
    }
    /// <summary>
    /// A positive delta raises y. When it would pass topLimitHeight, y is clamped there and the
    /// bottom effect is hidden until the next MoveBottom.
    /// </summary>
    public void MoveTop(float deltaVal)
    {
        Vector3 pos = transform.localPosition;
        pos.y += deltaVal;
        if (pos.y > topLimitHeight)
        {
            pos.y = topLimitHeight;
            bottomEffect.SetActive(false);
        }
       
        transform.localPosition = pos;

    }
    public void ClickMoveTop()
    {
        // Scrolls up by three rows (315 units at the default height), clamped like any other
        // upward move.
        MoveTop(3 * FrameHeight);
    }
   


}
