/*
 * Builds the experience task list the same way as the daily list. Rows are cloned and indexed by
 * ItemID, tagged through InitDealEventId, and the panel bottom is sized to the rows past the first
 * four.
 */
using UnityEngine;
using System.Collections;

public class TasksExpControl : MonoBehaviour {
	
	public GameObject taskItem;
	public UIPanelController PanelCol;

	
	private ArrayList taskItemsList = new ArrayList();
	public int offsetPos = 53;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void CreateTaskItems(int count)
	{
		ClearItems();
		for (int i = 0; i < count; i++)
		{
			var obj = UnityEngine.Object.Instantiate(taskItem) as GameObject;
			obj.transform.parent = this.transform;
			obj.transform.localPosition = new Vector3(taskItem.transform.localPosition.x, taskItem.transform.localPosition.y - offsetPos * i, 0);
			obj.transform.localScale = Vector3.one;
			obj.GetComponent<TaskExpItem>().ItemID = i;
			obj.GetComponent<TaskExpItem>().InitDealEventId();
			taskItemsList.Add(obj);
		}
		taskItem.transform.localScale = Vector3.zero;
		
		// For example, 6 rows give (6-4)*53 = 106, and four or fewer give 0.
		PanelCol.bottom = ( taskItemsList.Count - 4) * offsetPos;
		if(PanelCol.bottom < 0)
			PanelCol.bottom = 0;
	}
	
	public void ClearItems()
	{
		for (int i = 0; i < taskItemsList.Count; i++)
		{
			// Destroy takes effect at the end of the frame, so old rows linger until then, while
			// the list forgets them at once.
			UnityEngine.Object.Destroy((GameObject)taskItemsList[i]);
		}
		taskItemsList.Clear();
	}
	

	public TaskExpItem GetTaskExpItem(int index)
	{
		return ((GameObject)taskItemsList[index]).GetComponent<TaskExpItem>();
	}
}
