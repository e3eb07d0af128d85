/*
 * Lays out reward cards for a task award popup by cloning a hidden template card and filling in
 * its name, quality frame, icon and count. Cards are indexed in the order they are added and form
 * rows of four. ScaleBegin plays the title's entrance scale.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaskAward : MonoBehaviour {
	
	public GameObject CopyItem;
	public GameObject Group1;
	public GameObject Group2;
	
	public GameObject TitleObj;
	
	public Transform trans;
	
	
	public float Circle = 0.3f;
	public Vector3 pos = Vector3.zero;
	
	
	public static TaskAward Instance = null;
    private Dictionary<int, TaskAwardItem> AwardItemlist = new Dictionary<int, TaskAwardItem>();
	
	void Awake() 
	{
		Instance = this;	
		CopyItem.transform.localScale = Vector3.zero;
		
		pos = trans.localPosition;
		
	}
	
	
	/// <summary>
	/// Indexes 0 to 3 go on the template's row, 140 units apart. Later cards go 130 lower and start
	/// again at the template's x, so index 5 lands at x+140, y-130. Index 8 and beyond keep
	/// extending that second row.
	/// </summary>
	public void AddAwardItem(string icon, string name, int count,int quality,int itemid = 0)
	{
		int nItemIndex = AwardItemlist.Count;
		
		float nValue;
		GameObject obj = UnityEngine.Object.Instantiate((UnityEngine.Object)CopyItem) as GameObject;
		obj.transform.parent = CopyItem.transform.parent;
		obj.transform.localScale = new Vector3(1f,1f,1f);
		
		if(nItemIndex < 4)
		{
			nValue = CopyItem.transform.localPosition.x + nItemIndex*140;
			obj.transform.localPosition = new Vector3(nValue,CopyItem.transform.localPosition.y,0);
		}
		else
		{
			nValue = CopyItem.transform.localPosition.x + (nItemIndex-4) * 140;
			obj.transform.localPosition = new Vector3(nValue,CopyItem.transform.localPosition.y-130,0);
		}
		
		TaskAwardItem itemInfo = obj.GetComponent<TaskAwardItem>();
        itemInfo.id = itemid;
		itemInfo.name.text = name;
        itemInfo.SetQuality(quality);
		itemInfo.Icon.SetTexture(icon);
		itemInfo.Number.text = count.ToString();
        
		AwardItemlist.Add(nItemIndex,itemInfo);
	}
	
	/// <summary>
	/// Keys are insertion indexes from 0 to Count-1, so an index at or above Count returns null.
	/// </summary>
	public TaskAwardItem GetItemByIndex(int index)
	{
		if(index < AwardItemlist.Count)
			return AwardItemlist[index];
		return null;
	}
	
	public void ScaleBegin()
	{
		// The title starts 8 units larger on each axis and shrinks back to its current scale over
		// Circle seconds.
		iTween.ScaleFrom( TitleObj,iTween.Hash("scale", TitleObj.transform.localScale + new Vector3(8,8,8),"time",Circle,"islocal",true) );
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
