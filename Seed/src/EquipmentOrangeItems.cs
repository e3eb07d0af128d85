/*
 * Builds and scrolls a vertical list of EquipmentOrangeItem rows. CreateItems clones a template
 * once per entry, stacks the clones FrameHeight apart and computes how far this object may move
 * up. Drags forwarded by the rows and the button handlers then shift this object's local y between
 * 0 and that limit, toggling the top and bottom effect objects as it moves. Rows reach the list
 * through the static Instance, which Awake sets.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipmentOrangeItems : MonoBehaviour
{

	public GameObject CopyItem;
   public  List<EquipmentOrangeItem> EquipmentOrangeItemsList = new List<EquipmentOrangeItem>();
	public GameObject mClickItemEffect;
    public float FrameHeight = 105.0f;
    private float topLimitHeight = 0;

    public GameObject topEffect;
    public GameObject bottomEffect;

    /// <summary>
    /// 静态对象
    /// </summary>
    public static EquipmentOrangeItems Instance = null;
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
        // Old rows are removed and the container is returned to y 0 so the new rows are laid out
        // from that origin.
        ClearItems();
        transform.localPosition = Vector3.zero;
		for (int i = 0; i < count; i++)
        {
            GameObject item = Instantiate(CopyItem) as GameObject;
            item.transform.parent = CopyItem.transform.parent;
            // Scale is forced to 1 because the template is shrunk to zero at the end of this
            // method. Without this, later rebuilds would clone that zero scale.
            item.transform.localScale = new Vector3(1, 1, 1);
            item.transform.localPosition = new Vector3(0, -i * FrameHeight, 0);
            EquipmentOrangeItem obj = item.GetComponent<EquipmentOrangeItem>();
            obj.Id = i;
            obj.name = "item_" + i;
            EquipmentOrangeItemsList.Add(obj);
		}
		if (EquipmentOrangeItemsList.Count > 0)
		{
			SetClickItemEffect(EquipmentOrangeItemsList[0].transform.position);
		}
        CopyItem.transform.localScale = Vector3.zero;

        // For example, 8 rows at FrameHeight 105 give (8 - 5) * 105 = 315, the highest y the
        // container may reach. With 5 or fewer rows the value is clamped to 0, which makes OnDrag
        // ignore all drags.
        topLimitHeight = (EquipmentOrangeItemsList.Count - 5) * FrameHeight;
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
	
	 void ClearItems()
    {
	   for (int i = 0; i < EquipmentOrangeItemsList.Count; i++) {
			// DestroyImmediate removes the rows at once rather than at the end of the frame, so
			// they are gone before clones with the same names appear.
			DestroyImmediate(EquipmentOrangeItemsList[i].gameObject);
		}
		 EquipmentOrangeItemsList.Clear ();
	}
	
	public void SetClickItemEffect(Vector3 pos)
	{
		mClickItemEffect.transform.position = pos;
	}
	
	public void SetClickItemEffectByIndex(int  index)
	{
		SetClickItemEffect(EquipmentOrangeItemsList[index].transform.position);
		
	}

    public void OnDrag(Vector2 delta)
    {
        if (topLimitHeight <= 0)
        {
            return;
        }
        // Drags of 5 units or less on y are ignored. A negative delta moves the content down
        // toward 0, and a positive one moves it up toward topLimitHeight.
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
        bottomEffect.SetActive(true);
        Vector3 pos = transform.localPosition;
        pos.y += deltaVal;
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
        // Reaching the top limit hides the bottom effect. MoveBottom mirrors this at 0 with the
        // top effect.
        if (pos.y > topLimitHeight)
        {
            pos.y = topLimitHeight;
            bottomEffect.SetActive(false);
        }
        transform.localPosition = pos;
    }

    public void ClickMoveTop()
    {
        // This moves three rows, which is 315 units at the default height. Unlike OnDrag, it does
        // not check topLimitHeight, so with a limit of 0 the position stays at 0 while the effects
        // still toggle.
        MoveTop(3 * FrameHeight);
    }

    public void ClickMoveBottom()
    {
        MoveBottom(-3 * FrameHeight);
    }

}
