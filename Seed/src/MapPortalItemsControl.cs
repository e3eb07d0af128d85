/*
 * Builds a horizontal strip of map portal items cloned from a template and slides the strip one
 * item at a time. CreateItems rebuilds the clones under ItemsPos, moves ItemsPos back by the steps
 * already taken and resets the index. OnDrag picks MoveLeft or MoveRight from the drag direction.
 * Each tweens ItemsPos by offsetPos and sets isDrag, which holds off further slides until
 * OnMoveComplete clears it. curClickIndex counts the steps taken from the start.
 */
using UnityEngine;
using System.Collections;

public class MapPortalItemsControl : MonoBehaviour
{

    public GameObject Item;
    public GameObject ItemsPos;

    ArrayList ItemList = new ArrayList();

    public int offsetPos;

    private bool isDrag = false;

    private int curClickIndex = 0;

    void Start()
    {

    }

    void Update()
    {

    }

    public void CreateItems(int count)
    {
        // The template is never added to ItemList, so only earlier clones are destroyed.
        ClearItems();
        for (int i = 0; i < count; i++)
        {
            GameObject newItem = GameObject.Instantiate(Item) as GameObject;
            newItem.transform.parent = ItemsPos.transform;
            // Items are spaced offsetPos apart along x; each enter button's tag is its zero-based
            // index.
            newItem.transform.localPosition = new Vector3(Item.transform.localPosition.x + offsetPos * i, Item.transform.localPosition.y, 0);
            newItem.transform.localScale = Vector3.one;
            ItemList.Add(newItem);
            newItem.GetComponent<MapPortalItem>().enterBtn.GetComponent<NGUIButtonEvent>().Tag = i.ToString();
        }

        // The template is shrunk to zero scale so only the clones show.
        Item.transform.localScale = Vector3.zero;
        // Stops any running slide before its position is read, and isDrag is reset below so later
        // drags are not left blocked.
        iTween.Stop(ItemsPos);
        Vector3 homePos = ItemsPos.transform.localPosition;
        // Undoes the slides taken so far: with curClickIndex 2 and offsetPos 100, x rises by 200,
        // cancelling two MoveLeft steps of -100.
        homePos.x += offsetPos * curClickIndex;
        ItemsPos.transform.localPosition = homePos;
        curClickIndex = 0;
        isDrag = false;
    }

    public void ClearItems()
    {
        for (int i = 0; i < ItemList.Count; i++)
        {
            GameObject.DestroyImmediate((GameObject)ItemList[i]);
        }
        ItemList.Clear();
    }

    public void OnDrag(Vector2 delta)
    {
        // Only drags over 5 units start a slide, and none starts while a tween is running.
        if (Mathf.Abs(delta.x) > 5f && !isDrag)
        {
            if (delta.x < 0)
            {
                MoveLeft();
            }
            else
            {
                MoveRight();
            }
        }
    }

    //查看下一个.
    public void MoveLeft()
    {
        // Stops stepping forward while curClickIndex plus 2 is at least the last index.
        if ((curClickIndex + 2) >= ItemList.Count - 1)
        {
            //已经是最后一个地图类型了.
            return;
        }

        // Blocks further drags until OnMoveComplete clears the flag at the end of the 0.75 second
        // tween.
        isDrag = true;
        // With 5 items the check passes at indexes 0 and 1, so curClickIndex tops out at 2.
        curClickIndex++;
        Vector3 endPos = ItemsPos.transform.localPosition;

        endPos.x -= offsetPos;
        iTween.MoveTo(ItemsPos, iTween.Hash("position", endPos, "islocal", true, "time", 0.75f, "easetype", iTween.EaseType.easeInOutCirc, "oncomplete", "OnMoveComplete", "oncompletetarget", this.gameObject));
    }

    public void OnMoveComplete()
    {
        isDrag = false;
    }

    //查看前一个.
    public void MoveRight()
    {
        // Index 0 is the start position, so there is nothing further to the right.
        if (curClickIndex <= 0)
        {
            return;
        }

        isDrag = true;
        curClickIndex--;
        Vector3 endPos = ItemsPos.transform.localPosition;
        endPos.x += offsetPos;
        iTween.MoveTo(ItemsPos, iTween.Hash("position", endPos, "islocal", true, "time", 0.75f, "easetype", iTween.EaseType.easeInOutCirc, "oncomplete", "OnMoveComplete", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Index is the zero-based creation order; an index out of range throws.
    /// </summary>
    public MapPortalItem GetItem(int index)
    {
        return (ItemList[index] as GameObject).GetComponent<MapPortalItem>();
    }


}
