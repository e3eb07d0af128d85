/*
 * Rebuilds the piece list from a template on each CreateItems call and scrolls it vertically by
 * drag. The scroll is clamped between the top and a limit worked out from the item count.
 * SetClickItemEffectByIndex moves the marker onto a created item.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of worn pieces on the strengthen tab: copies of the template stacked downward, the
/// chosen one marked, scrolled by dragging when more than five are shown.
/// </summary>
public class EquipmentItems : MonoBehaviour
{
    public static EquipmentItems Instance = null;
    public GameObject CopyItem;
    public GameObject mClickItemEffect;
    public List<EquipmentItem> EquipmentItemsList = new List<EquipmentItem>();
    public float FrameHeight = 105f;
    float topLimitHeight;

    void Awake()
    {
        Instance = this;
    }

    public void CreateItems(int count)
    {
        for (int i = 0; i < EquipmentItemsList.Count; i++)
        {
            // Old copies are removed at once, so the new ones named item_0 and onward never sit
            // beside them in the hierarchy.
            DestroyImmediate(EquipmentItemsList[i].gameObject);
        }
        EquipmentItemsList.Clear();
        // The scroll goes back to the top for each new list.
        transform.localPosition = Vector3.zero;
        for (int i = 0; i < count; i++)
        {
            GameObject go = Instantiate(CopyItem) as GameObject;
            go.transform.parent = CopyItem.transform.parent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(0f, -i * FrameHeight, 0f);
            go.name = "item_" + i;
            EquipmentItem item = go.GetComponent<EquipmentItem>();
            item.Id = i;
            EquipmentItemsList.Add(item);
        }
        // The template is hidden by scaling it to zero, after all copies have been made from it at
        // full scale.
        CopyItem.transform.localScale = Vector3.zero;
        // Eight items give (8 - 5) * 105 = 315. Five or fewer give 0, so dragging cannot move the
        // list.
        topLimitHeight = Mathf.Max(0f, (count - 5) * FrameHeight);
    }

    public void SetClickItemEffectByIndex(int index)
    {
        // index must be below the count given to the last CreateItems.
        mClickItemEffect.transform.position = EquipmentItemsList[index].transform.position;
    }

    public void OnDrag(Vector2 delta)
    {
        Vector3 pos = transform.localPosition;
        pos.y = Mathf.Clamp(pos.y + delta.y, 0f, topLimitHeight);
        transform.localPosition = pos;
    }
}
