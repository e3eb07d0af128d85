/*
 * Builds a vertical list of task rows cloned from a template. The rows scroll together when
 * dragged. On release the list either snaps to a multiple of offsetPos or, if there was no drag,
 * raises ClickTaskItemEvent with the clicked index. MainTaskItem rows call OnDrag and OnPress
 * here, and isDrag links the two calls. taskItemsList keeps the rows in creation order, index 0 at
 * the top, and the template itself is hidden at zero scale.
 */
using UnityEngine;
using System.Collections;
using Seed;

//任务控制类
//1.support to add the task items.
//2.support drag the task items, snap to the nearest item.

public class MainTasksControl : MonoBehaviour
{

    public GameObject taskItem;

    private int curClickIndex = 0;

    /// <summary>
    /// Vertical distance between rows, and also the step the list snaps to.
    /// </summary>
    public int offsetPos = 76;

    /// <summary>
    /// Upward drags are refused once the last row's local y is above this value.
    /// </summary>
    public int lastOffsetPos = -100;

    private bool isDrag = false;

    private ArrayList taskItemsList = new ArrayList();

    public string ClickTaskItemEvent = string.Empty;
    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Replaces all rows with count new clones, each offsetPos lower than the one before. With
    /// offsetPos 76, row 2 sits 152 below the template. Each clone gets its index as ItemID and a
    /// link back to this control.
    /// </summary>
    public void CreateTaskItems(int count)
    {
        ClearItems();
        for (int i = 0; i < count; i++)
        {

            GameObject newtaskItem = GameObject.Instantiate(taskItem) as GameObject;
            newtaskItem.transform.parent = this.transform;
            newtaskItem.transform.localPosition = new Vector3(taskItem.transform.localPosition.x, taskItem.transform.localPosition.y - offsetPos * i, 0);
            newtaskItem.transform.localScale = Vector3.one;
            newtaskItem.GetComponent<MainTaskItem>().ItemID = i;
            newtaskItem.GetComponent<MainTaskItem>().taskControl = this;
            taskItemsList.Add(newtaskItem);
        }

        MainTaskItem layerbtn = taskItem.GetComponent<MainTaskItem>();
        layerbtn.effectobj.SetActive(false);
        taskItem.transform.localScale = Vector3.zero;
        curClickIndex = 0;
    }

    public void ClearItems()
    {
        for (int i = 0; i < taskItemsList.Count; i++)
        {
            // DestroyImmediate removes each row in this same call, not at the end of the frame.
            GameObject.DestroyImmediate((GameObject)taskItemsList[i]);
        }
        taskItemsList.Clear();
    }


    //drag the item.
    public void OnDrag(Vector2 delta)
    {
        // Tiny moves and jumps of 50 or more in one frame are ignored, but still end in a snap.
        isDrag = true;
        if (Mathf.Abs(delta.y) > 0.1f && Mathf.Abs(delta.y) < 50f)
        {
            GameObject item = taskItemsList[taskItemsList.Count - 1] as GameObject;
            GameObject firstinitem = taskItemsList[0] as GameObject;
            Vector3 lastPos = item.transform.localPosition;
            Vector3 firstPos = firstinitem.transform.localPosition;
            // Refuses a drag that would push the list past a bound. A downward drag is refused
            // once the first row's y is below 0, and an upward drag once the last row is above
            // lastOffsetPos. Positions stay as they are.
            if ((delta.y < 0 && firstPos.y < 0) || (delta.y > 0 && lastPos.y > (lastOffsetPos)))
            {
                Vector3 pos = Vector3.zero;
                for (int i = 0; i < taskItemsList.Count; i++)
                {
                    pos = (taskItemsList[i] as GameObject).transform.localPosition;
                    (taskItemsList[i] as GameObject).transform.localPosition = pos;
                }
                return;
            }
            //如果任务项个数小于2时不能拉动任务
            if (taskItemsList.Count == 1)
            {
                return;
            }

            // Every row moves by the same delta, so the spacing between rows stays fixed.
            Vector3 newPos = Vector3.zero;
            for (int i = 0; i < taskItemsList.Count; i++)
            {
                newPos = (taskItemsList[i] as GameObject).transform.localPosition;
                newPos.y += delta.y;
                (taskItemsList[i] as GameObject).transform.localPosition = newPos;
            }
        }
    }

    /**
     * called when press the button,the item who poss the button then sends the click event.
     * 
     * if the items were dragged, they snap to the nearest position instead.
     * */
    public void OnPress(bool pressed, int itemID)
    {
        // Only releases are handled; presses do nothing here.
        if (!pressed)
        {
            if (isDrag)
            {
                //drag move,ajust the y pos of taskItem.
                GameObject firstitem = taskItemsList[0] as GameObject;
                Vector3 pos = firstitem.transform.localPosition;
                // The remainder is taken from the first row's y, cut to an int. C# % keeps the
                // sign of y, and any fraction of y is not corrected. With offsetPos 76: y 100
                // gives 24, so move by -24 to reach 76. y 130 gives 54, over half, so move by +22
                // to reach 152. y -130 gives -54, so move by -22 to reach -152.
                int ipos = (int)pos.y % offsetPos;
                float canculatedPos = 0;
                if (ipos > 0)
                {
                    if (ipos * 2 > offsetPos)
                    {
                        // 拉多了 要往回拉
                        canculatedPos = -ipos + offsetPos;
                    }
                    else
                    {
                        canculatedPos = -ipos;
                    }
                }
                else if (ipos < 0)
                {
                    if (ipos * 2 < -offsetPos)
                    {
                        canculatedPos = -ipos - offsetPos;
                    }
                    else
                    {
                        canculatedPos = -ipos;
                    }
                }

                this.MoveTo(canculatedPos);
                // isDrag is cleared only here, so the next release without a drag counts as a
                // click.
                isDrag = false;
            }
            else
            {
                //ajust look at.
                curClickIndex = itemID;
                // curClickIndex is updated even when no event name is set.
                if (!string.IsNullOrEmpty(ClickTaskItemEvent))
                {
                    App.game.guiMgr.sendEvnet(ClickTaskItemEvent,curClickIndex.ToString());
                }
            }
        }
    }

    /**
     * move all items by the given offset along y.
     * 
     * */
    private void MoveTo(float offPos)
    {
        Vector3 pos = Vector3.zero;
        for (int i = 0; i < taskItemsList.Count; i++)
        {
            pos = (taskItemsList[i] as GameObject).transform.localPosition;
            pos.y += offPos;
            (taskItemsList[i] as GameObject).transform.localPosition = pos;
        }

    }


    public MainTaskItem GetTaskItem(int index)
    {
        // The index must be in 0..Count-1; otherwise the ArrayList indexer throws.
        return (taskItemsList[index] as GameObject).GetComponent<MainTaskItem>();
    }
}
