/*
 * Builds the room list one row at a time. CreateGroup adds a row of groupSize empty slots to the
 * scroll view, and Reset tears every row down. Dragging is forwarded to the scroll view, which
 * then checks whether the last row has been reached. Filling the slots and loading pages are left
 * to callers, through RoomList and requestNewPage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scrolling room list: rooms sit in groups of groupSize slots, one group per row. Scrolling
/// to the last row asks for the next page.
/// </summary>
public class RoomListController : MonoBehaviour
{
    public static RoomListController Instance = null;

    public ScrollViewController controller;
    public RoomItemController roomItem;
    public int groupSize = 4;
    public float itemOffset = 200f;

    public List<RoomItemController[]> RoomList = new List<RoomItemController[]>();

    public Action requestNewPage;
    public Action<string> clickRoomItem;

    void Awake()
    {
        Instance = this;
        roomItem.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// Adds a row of free slots at the end.
    /// </summary>
    public void CreateGroup()
    {
        // The row is a bare object named by its position, as in group0, group1, so its slots can
        // be laid out inside it.
        GameObject group = new GameObject("group" + RoomList.Count);
        group.transform.parent = controller.transform;
        group.transform.localScale = Vector3.one;
        controller.addItem(group.transform, false);
        RoomItemController[] items = new RoomItemController[groupSize];
        for (int i = 0; i < groupSize; i++)
        {
            GameObject go = Instantiate(roomItem.gameObject) as GameObject;
            go.transform.parent = group.transform;
            go.transform.localScale = Vector3.one;
            // Slots sit itemOffset apart: with 4 slots and an offset of 200 they are at x 0, 200,
            // 400 and 600.
            go.transform.localPosition = new Vector3(i * itemOffset, 0f, 0f);
            go.SetActive(true);
            items[i] = go.GetComponent<RoomItemController>();
            // An empty RoomId marks the slot as free.
            items[i].RoomId = string.Empty;
        }
        RoomList.Add(items);
    }

    public void Reset()
    {
        // Rows are destroyed through the scroll view's own list, and then both lists are cleared,
        // so RoomList and the scroll view stay in step.
        foreach (Transform group in controller.itemList)
        {
            Destroy(group.gameObject);
        }
        RoomList.Clear();
        controller.clearItems();
    }

    void OnDrag(Vector2 delta)
    {
        controller.OnDrag(delta);
        // Example: with 3 rows, a drag whose target row is 2 or more asks for a page. The call
        // comes on each such drag.
        if (RoomList.Count > 0 && controller.getTargetPositionNumber() >= RoomList.Count - 1 && requestNewPage != null)
        {
            requestNewPage();
        }
    }
}
