/*
 * Runs the task dialogue panel. On Start it scales the left and right portraits to the screen
 * width. It also builds a row of reward icons by cloning a hidden template, replacing the previous
 * row on each call. A static instance set in Awake exposes the panel.
 */
using UnityEngine;
using System.Collections;

public class TaskTalk : MonoBehaviour {
	
	public UILabel TalkVal;
	public DynamicTexture LeftSprite;
	public DynamicTexture RightSprite;
	public DynamicTexture MiddleSprite;
	
	public UILabel Explabel;
	public UILabel Honorlabel;
    public UILabel Moneylabel;
    public UILabel Coinlabel;
	
	public GameObject TalkObj;
	public GameObject AwardObj;
	public GameObject ItemObj;
	public GameObject ItemsObj;
	public GameObject HonorObj;
    public GameObject CoinObj;
	
	public Transform leftPicSize;
	public Transform rightPicSize;
	
	
	public int offsetPos = 80;
	
	private ArrayList awardItemsList = new ArrayList();
	
	const float width = 1366;
	const float height = 750;
	public static TaskTalk Instance = null;
	void Awake() 
	{
		Instance = this;	
	}
	// Use this for initialization
	void Start () 
	{
		// The scale is screen width divided by the 1366 reference width, times the GUI camera
		// size, capped at 1 so portraits never grow past their authored size. For example, a
		// 683-wide screen with camera size 1 gives 0.5.
		float value = Screen.width / width;
		float val = value *  Seed.App.game.guiMgr.CameraSize;
		
		if(val > 1f)
		{
			val = 1f;
		}
		
		leftPicSize.localScale = new Vector3(val,val,val);
		rightPicSize.localScale = new Vector3(val,val,val);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Clone i sits offsetPos (80) to the right of the template, and the template is then hidden by
	/// zero scale.
	/// </summary>
	public void CreateAwardItems(int count)
	{
		ClearItems();
		for(int i =0;i < count;i++)
		{
            var obj = UnityEngine.Object.Instantiate(ItemObj) as GameObject;
			obj.transform.parent = ItemsObj.transform;
            obj.transform.localPosition = new Vector3(ItemObj.transform.localPosition.x + offsetPos * i, ItemObj.transform.localPosition.y, 0);
			obj.transform.localScale = Vector3.one;
			awardItemsList.Add(obj);
		}
		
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
