using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A column of items in layers: layer 0 items are the heads, ordered by index, and the items of
/// layer n follow the head of index n. Showing or hiding a layer lets the items below spring up
/// or down, itemOffset apart.
/// </summary>
public class SpringList : MonoBehaviour
{
    public float itemOffset = 100f;

    private List<SpringListItem> items = new List<SpringListItem>();

    public void addChildWithIndexAndLayer(Transform child, int index, int layer)
    {
        child.parent = transform;
        child.localScale = Vector3.one;
        child.gameObject.SetActive(true);
        items.Add(new SpringListItem(layer, index, child.gameObject, transform));
        reposition();
    }

    public void setLayerItemsActive(int layer, bool active)
    {
        foreach (SpringListItem item in items)
        {
            if (item.layer == layer)
            {
                item.obj.SetActive(active);
            }
        }
        reposition();
    }

    private void reposition()
    {
        List<SpringListItem> order = items.FindAll(i => i.layer == 0);
        order.Sort((a, b) => a.index.CompareTo(b.index));
        for (int i = order.Count - 1; i >= 0; i--)
        {
            int head = order[i].index;
            List<SpringListItem> layer = items.FindAll(x => x.layer != 0 && x.layer == head);
            layer.Sort((a, b) => a.index.CompareTo(b.index));
            order.InsertRange(i + 1, layer);
        }
        float y = 0f;
        foreach (SpringListItem item in order)
        {
            if (item.obj.activeSelf)
            {
                item.obj.transform.localPosition = new Vector3(0f, y, 0f);
                y -= itemOffset;
            }
        }
    }
}
