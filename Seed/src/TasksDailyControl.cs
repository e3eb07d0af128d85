/*
 * Builds the daily task list by cloning a hidden row template downward at offsetPos spacing. Each
 * row gets its index as ItemID before InitDealEventId copies it into button tags. The panel
 * controller's bottom is then set from the row count.
 */
using UnityEngine;
using System.Collections;

public class TasksDailyControl : MonoBehaviour {

    public GameObject taskItem;
    public UIPanelController PanelCol;

    private ArrayList taskItemsList = new ArrayList();
    public int offsetPos = 53;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void CreateTaskItems(int count)
    {
        // Previous rows are destroyed immediately, before the new ones are cloned.
        ClearItems();
        for (int i = 0; i < count; i++)
        {
            var obj = UnityEngine.Object.Instantiate(taskItem) as GameObject;
            obj.transform.parent = this.transform;
            obj.transform.localPosition = new Vector3(taskItem.transform.localPosition.x, taskItem.transform.localPosition.y - offsetPos * i, 0);
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<TaskDailyItem>().ItemID = i;
            obj.GetComponent<TaskDailyItem>().InitDealEventId();
            taskItemsList.Add(obj);
        }
        taskItem.transform.localScale = Vector3.zero;

        // Rows beyond the first 4.8 add their height to bottom, which is floored at zero. For
        // example, 10 rows give 5.2*53 = 275.6, and 4 rows give 0.
        PanelCol.bottom = (taskItemsList.Count - 4.8f) * offsetPos;
        if (PanelCol.bottom < 0)
            PanelCol.bottom = 0;
    }

    public void ClearItems()
    {
        for (int i = 0; i < taskItemsList.Count; i++)
        {
            UnityEngine.Object.DestroyImmediate((GameObject)taskItemsList[i]);
        }
        taskItemsList.Clear();
    }


    public TaskDailyItem GetTaskDailyItem(int index)
    {
        return ((GameObject)taskItemsList[index]).GetComponent<TaskDailyItem>();
    }
}
