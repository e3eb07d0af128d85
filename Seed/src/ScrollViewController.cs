using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list that scrolls up and down by drags: each item added goes itemOffset below the last one,
/// and the list moves between its first and its last item.
/// </summary>
public class ScrollViewController : MonoBehaviour
{
    public List<Transform> itemList = new List<Transform>();
    public float itemOffset = 100f;
    /// <summary>
    /// A reel: past its last item the list starts again at the first.
    /// </summary>
    public bool loop;

    private float scroll = 0f;
    private Vector3 origin;

    void Awake()
    {
        origin = transform.localPosition;
    }

    /// <summary>
    /// With follow the list scrolls on to the new item, as a chat shows its newest line.
    /// </summary>
    public void addItem(Transform item, bool follow)
    {
        float y = itemList.Count == 0 ? 0f : itemList[itemList.Count - 1].localPosition.y - itemOffset;
        item.localPosition = new Vector3(item.localPosition.x, y, item.localPosition.z);
        itemList.Add(item);
        if (follow)
        {
            ScrollTo(-y);
        }
    }

    /// <summary>
    /// Destroys the item; the ones below it move up into its place.
    /// </summary>
    public void removeItem(int index)
    {
        Transform item = itemList[index];
        float gap = index + 1 < itemList.Count ? item.localPosition.y - itemList[index + 1].localPosition.y : 0f;
        itemList.RemoveAt(index);
        Destroy(item.gameObject);
        for (int i = index; i < itemList.Count; i++)
        {
            itemList[i].localPosition += new Vector3(0f, gap, 0f);
        }
        ScrollTo(scroll);
    }

    /// <summary>
    /// Forgets the items (their owners destroy them) and goes back to the top.
    /// </summary>
    public void clearItems()
    {
        itemList.Clear();
        ResetClippingPosition();
    }

    public void ResetClippingPosition()
    {
        ScrollTo(0f);
    }

    public void OnDrag(Vector2 delta)
    {
        ScrollTo(scroll + delta.y);
    }

    /// <summary>
    /// The index of the item at the top of the view.
    /// </summary>
    public int getTargetPositionNumber()
    {
        return Mathf.RoundToInt(scroll / itemOffset) % Mathf.Max(itemList.Count, 1);
    }

    public void setTargetPositionNumber(int index)
    {
        ScrollTo(index * itemOffset);
    }

    private void ScrollTo(float value)
    {
        float length = itemList.Count == 0 ? 0f : -itemList[itemList.Count - 1].localPosition.y;
        scroll = loop ? Mathf.Repeat(value, length + itemOffset) : Mathf.Clamp(value, 0f, Mathf.Max(length, 0f));
        transform.localPosition = origin + new Vector3(0f, scroll, 0f);
    }
}
