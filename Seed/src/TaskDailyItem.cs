/*
 * Drives one row of the daily task list: its reward icons, cloned from a hidden template, and
 * which action is shown. Button tags are built from ItemID, so ItemID must be set before
 * InitDealEventId and CreateAwardItems run. TasksDailyControl sets ItemID and then calls
 * InitDealEventId as it builds rows.
 */
using UnityEngine;
using System.Collections;

public class TaskDailyItem : MonoBehaviour {

	public UILabel TaskName;
    public UISprite TaskIcon;

    public GameObject GetAward;
    public GameObject HasSubmit;
    public GameObject GoTask;

    public GameObject AwardItemObj;
	public UILabel Describe;
    public GameObject taskAwardItem;
    public int ItemID = -1;
	
	private ArrayList taskAwardItemsList = new ArrayList();
	public int offsetPos = 70;
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Clones are parented to the row itself and sit offsetPos (70) apart to the right of the
	/// template. Each reward button's tag is ItemID*100+i, so row 3, slot 2 gives 302. Tags stay
	/// distinct only while a row has fewer than 100 rewards.
	/// </summary>
	public void CreateAwardItems(int count)
	{
		ClearAwardItems();
		for (int i = 0; i < count; i++)
		{
			var obj = UnityEngine.Object.Instantiate(taskAwardItem) as GameObject;
			obj.transform.parent = transform;
			obj.transform.localPosition = new Vector3(taskAwardItem.transform.localPosition.x + offsetPos * i, taskAwardItem.transform.localPosition.y, 0);
			obj.transform.localScale = Vector3.one;
			obj.GetComponent<NGUIButtonEvent>().Tag = (ItemID * 100 + i).ToString();
			taskAwardItemsList.Add(obj);
		}
        taskAwardItem.transform.localScale = Vector3.zero;
	}
	public void ClearAwardItems()
	{
		for (int i = 0; i < taskAwardItemsList.Count; i++)
		{
			UnityEngine.Object.DestroyImmediate((GameObject)taskAwardItemsList[i]);
		}
		taskAwardItemsList.Clear();
	}

	// Update is called once per frame
	void Update ()
    {
	}


    public void InitDealEventId()
    {
        GoTask.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
        GetAward.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
    }


    /// <summary>
    /// Shows one action per state: the go button for getable, the claim button for submitable, and
    /// the submitted mark for finlished. Any other value leaves the row unchanged. The mark is
    /// hidden and shown by scale, not by SetActive.
    /// </summary>
    public void SetTaskState(int state)
    {  
        switch(state)
        {
            case (int)TaskManager.TaskState_E.getable:
                GoTask.SetActive(true);
                GetAward.SetActive(false);
                HasSubmit.transform.localScale = Vector3.zero;
                break;
            case (int)TaskManager.TaskState_E.submitable:
                GoTask.SetActive(false);
                GetAward.SetActive(true);
                HasSubmit.transform.localScale = Vector3.zero;
                break;
            case (int)TaskManager.TaskState_E.finlished:
                GoTask.SetActive(false);
                GetAward.SetActive(false);
                HasSubmit.transform.localScale = Vector3.one;
                break;

            default:
                break;
        }
    }

    public TaskDailyAwardItem GetTaskDailyAwardItem(int index)
    {
        return ((GameObject)taskAwardItemsList[index]).GetComponent<TaskDailyAwardItem>();
    }
}
