/*
 * Builds the row of reward icons for a task panel by cloning one template under a container, and
 * exposes the panel through a static instance set in Awake. Each CreateAwardItems call first
 * destroys the clones from the previous call, so only the latest set exists. Callers then fill
 * each clone through GetAwardItem.
 */
using UnityEngine;
using System.Collections;

public class Task : MonoBehaviour {
	public UILabel Desclabel;
	public UILabel Explabel;
	public UILabel Honorlabel;
	public UILabel Moneylabel;
	public UILabel Coinlabel;
	public GameObject NoDailyTaskObj;
	public GameObject HonorObj;
	public GameObject CoinObj;
	public GameObject AwardObj;
	public GameObject ItemObj;
	public GameObject ItemsObj;
	public GameObject OkBtnObj;
	public GameObject CancelBtnObj;
	public UILabel OkBtnlabel;
	public UILabel CancelBtnlabel;
	public UISprite OkBtnBg;
	
	public TasksControl AcceptMainTasks;
	public TasksControl AcceptBranchTasks;
	public TasksControl BranchTasks;
	
	public UILabel Process1label;
	public UILabel Process2label;
	
	public GameObject TaskSelArrow;
	
	public int offsetPos = 95;
	private ArrayList awardItemsList = new ArrayList();
	
	
	public static Task Instance = null;
	void Awake() 
	{
		Instance = this;	
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	/// <summary>
	/// Clone i sits offsetPos to the right of the template. For example, a template at x 10 with i
	/// 2 lands at x 200. A count of zero leaves no clones and hides the template.
	/// </summary>
	public void CreateAwardItems(int count)
	{
		ClearItems();
		for(int i =0;i < count;i++)
		{
			var obj = UnityEngine.Object.Instantiate(ItemObj) as GameObject;
			obj.transform.parent = ItemsObj.transform;
			obj.transform.localPosition = new Vector3(ItemObj.transform.localPosition.x + offsetPos*i,ItemObj.transform.localPosition.y,0);
			obj.transform.localScale = Vector3.one;
			awardItemsList.Add(obj);
		}
		// The template is hidden by zero scale, not deactivated, so clones made from it later need
		// the explicit unit scale set above.
		ItemObj.transform.localScale = Vector3.zero;
	}
	public void ClearItems()
	{
		for(int i = 0;i < awardItemsList.Count;i++)
		{
			UnityEngine.Object.DestroyImmediate((GameObject)awardItemsList[i]);
		}
		awardItemsList.Clear();
	}
	
	public TaskAwardItem GetAwardItem(int index)
	{
		return ((GameObject)awardItemsList[index]).GetComponent<TaskAwardItem>();
	}
}
