using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The grid of bag slots: copies of the slot template, a row of perRow at a time, scrolled
/// up and down by dragging.
/// </summary>
public class BagObjsController : MonoBehaviour
{
    public GameObject CopyItem;
    public List<BagItem> items = new List<BagItem>();
    public int perRow = 5;
    public float cellSize = 100f;
    /// <summary>
    /// Rows that fit in view; more rows can be scrolled to.
    /// </summary>
    public int viewRows = 4;

    /// <summary>
    /// Makes count slots; touching slot i sends "Bag_ClickItem" with i.
    /// </summary>
    public void CreateItems(int count)
    {
        for (int i = 0; i < items.Count; i++)
        {
            DestroyImmediate(items[i].gameObject);
        }
        items.Clear();
        transform.localPosition = Vector3.zero;
        for (int i = 0; i < count; i++)
        {
            GameObject go = Instantiate(CopyItem) as GameObject;
            go.name = "item_" + i;
            go.transform.parent = CopyItem.transform.parent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(i % perRow * cellSize, -(i / perRow) * cellSize, 0f);
            NGUIButtonEvent evt = go.GetComponent<NGUIButtonEvent>();
            if (evt == null)
            {
                evt = go.AddComponent<NGUIButtonEvent>();
            }
            evt.EventName = "Bag_ClickItem";
            evt.Tag = i.ToString();
            items.Add(go.GetComponent<BagItem>());
        }
        CopyItem.transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// Moves the grid by the drag, between its top and its last row.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        int rows = (items.Count + perRow - 1) / perRow;
        float limit = Mathf.Max(0f, (rows - viewRows) * cellSize);
        Vector3 pos = transform.localPosition;
        pos.y = Mathf.Clamp(pos.y + delta.y, 0f, limit);
        transform.localPosition = pos;
    }
}
