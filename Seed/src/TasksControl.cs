/*
 * Runs a vertical, draggable list of task entries cloned from a hidden template, and turns a tap
 * on an entry into a GUI event carrying its index. TaskItem forwards its drag and press events
 * here. Drags scroll all entries together within limits, and releasing after a drag snaps the
 * first entry to a multiple of the row height. isDrag is set in OnDrag and cleared on that
 * release; it is what tells a scroll from a tap.
 */
using UnityEngine;
using System.Collections;

public class TasksControl : MonoBehaviour
{
    public GameObject taskItem;
    /// <summary>
    /// When this is empty, a tap only updates curClickIndex and no event is sent.
    /// </summary>
    public  string ClickItemEvent = string.Empty;

    int curClickIndex = 0;
    bool isDrag = false;
    private ArrayList taskItemsList = new ArrayList();
    public int offsetPos = 53;
    public int lastOffsetPos = 2;
	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Entry i sits offsetPos (53) below the template and gets ItemID i, so the index sent on a tap
    /// equals the entry's position in the list.
    /// </summary>
    public void CreateTaskItems(int count)
    {
        ClearItems();
        for (int i = 0; i < count; i++)
        {
            var obj = UnityEngine.Object.Instantiate(taskItem) as GameObject;
            obj.transform.parent = this.transform;
            obj.transform.localPosition = new Vector3(taskItem.transform.localPosition.x, taskItem.transform.localPosition.y - offsetPos * i, 0);
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<TaskItem>().ItemID = i;
            obj.GetComponent<TaskItem>().taskControl = this;
            obj.GetComponent<TaskItem>().SelBg.enabled = false;
            taskItemsList.Add(obj);
        }
        taskItem.transform.localScale = Vector3.zero;
        curClickIndex = 0;
       
    }

    public void ClearItems()
    {
        for (int i = 0; i < taskItemsList.Count; i++)
        {
            UnityEngine.Object.DestroyImmediate((GameObject)taskItemsList[i]);
        }
        taskItemsList.Clear();
    }


    public void OnDrag(Vector2 delta)
    {
        isDrag = true;
        // Moves of 5 units or less are ignored, and the list needs at least one entry here.
        // Dragging down stops once the first entry is below half a row (26.5 units at the
        // default). Dragging up stops once the last entry is above lastOffsetPos.
        if (Mathf.Abs(delta.y) > 5)
        {
            Vector3 lastPos = ((GameObject)taskItemsList[taskItemsList.Count - 1]).transform.localPosition;
            Vector3 firstPos = ((GameObject)taskItemsList[0]).transform.localPosition;
            if ((delta.y < 0 && firstPos.y < this.offsetPos / 2f) || (delta.y > 0 && lastPos.y > lastOffsetPos))
            {
                return;
            }

            Vector3 pos = Vector3.zero;
            for (int i = 0; i < taskItemsList.Count; i++)
            {
                pos = ((GameObject)taskItemsList[i]).transform.localPosition;
                pos.y += delta.y;
                ((GameObject)taskItemsList[i]).transform.localPosition = pos;
            }
        }
    }
    public void OnPress(bool pressed,int itemID)
    {
        if (pressed == false)
        {
            if (isDrag)
            {
                Vector3 firstPos = ((GameObject)taskItemsList[0]).transform.localPosition;
                // The cast applies to y before %, and the remainder keeps the sign of y, so it
                // runs from -52 to 52. Each case moves to the nearest multiple of the row height.
                // For example, y 80 leaves 27, which is over half a row, so the list moves up 26
                // to 106. y -20 moves 20 to 0, and y -30 moves -23 to -53. Any fraction of y is
                // kept.
                int  offPosEx =(int) firstPos.y % this.offsetPos ;
                float offPos = 0f;
                if (offPosEx > 0)
                {
                    if (offPosEx * 2 > this.offsetPos)
                        offPos = -offPosEx + this.offsetPos;
                    else
                        offPos = -offPosEx;
                }
                else if (offPosEx < 0)
                {
                    if (offPosEx * 2 < -this.offsetPos)
                        offPos = -offPosEx - this.offsetPos;
                    else
                        offPos = -offPosEx;
                }

                MoveTo(offPos);
                isDrag = false;
            }
            else
            {
                curClickIndex = itemID;
                if (false == string.IsNullOrEmpty(ClickItemEvent))
                {
                    Seed.App.game.guiMgr.sendEvnet(ClickItemEvent,curClickIndex.ToString());
                }
            }
            
           
            
        }
    }

    /// <summary>
    /// Shifts every entry by the same amount, so their spacing is preserved.
    /// </summary>
    private void MoveTo(float offPos)
    {
        Vector3 pos = Vector3.zero;
        for (int i = 0; i < taskItemsList.Count; i++)
        {
            pos = ((GameObject)taskItemsList[i]).transform.localPosition;
            pos.y += offPos;
            ((GameObject)taskItemsList[i]).transform.localPosition = pos;
        }
    }

    public TaskItem GetTaskItem(int index)
    {
        return ((GameObject)taskItemsList[index]).GetComponent<TaskItem>();
    }
}
