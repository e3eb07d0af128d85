/*
 * Singleton resource task screen with two lists. AddResource clones MainItem side by side, 260
 * units apart, one card per resource category. AddItem clones CopyItem under Trans_Move into a
 * two-row grid of stage entries and lowers the panel bottom as columns are added. ClearItem
 * removes only the stage entries and resets the panel bottom and scroll offset, leaving the main
 * cards in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourceTask : MonoBehaviour {

	public GameObject MainItem;
	public GameObject CopyItem;
	public UILabel 	 Label_Stamina;
	public UILabel 	 Label_Diamond;
	public UILabel   Label_CoolTitle;
	public UILabel   Label_CoolTime;
	public UILabel   Label_RemainTimes;
	
	public Transform Trans_Main;
	public Transform Trans_Content;
	public Transform Trans_Move;
	public UIPanelController uiPanelController;
	List<ResourceTaskMainItem> MainItemList = new List<ResourceTaskMainItem>();
	List<ResourceTaskItem> 	ItemList = new List<ResourceTaskItem>();
	
	public static ResourceTask Instance = null;
	void Awake () {
		Instance = this;
		
		// Templates stay hidden by zero scale; every clone is set to scale one.
		MainItem.transform.localScale = Vector3.zero;
		CopyItem.transform.localScale = Vector3.zero;
	}
	void Start () {
	}
	
	public void AddResource( string function 			
                            ,string name
                            ,string icon 
                            ,string description
                            ,string level
                            ,string drop_bg
                            ,string drop_icon
                            ,bool drop_isFragment
                            ,string drop_tag)
	{
		GameObject go = Instantiate(MainItem) as GameObject;
		go.transform.parent = MainItem.transform.parent;
		go.transform.localScale = Vector3.one;	
		go.transform.localPosition = MainItem.transform.localPosition + new Vector3(MainItemList.Count * 260,0,0);		
		ResourceTaskMainItem item = go.GetComponent<ResourceTaskMainItem>();
		item.Name.text = name;
		item.Description.text = description;
        item.Icon.SetTexture(icon);
		item.Button_Enter.Tag = function;
		// A non-empty level hides this card's enter button and shows the text instead.
		item.Enable = level;
        item.Bg.SetTexture("pet_bg");
        item.Item_Icon.SetTexture(drop_icon);
        item.Item_Bg.spriteName = drop_bg;

		if(!drop_isFragment)
		{
			// The fragment marker is hidden only for non-fragment drops; otherwise it keeps the
			// template's scale.
			item.Item_IsFragment.localScale = Vector3.zero;
		}

		item.Button_Item.Tag = drop_tag;
		MainItemList.Add(item);
	}
	
	public void AddItem(int star,int stamina,string level,string icon,int map_id)
	{
		int count = ItemList.Count;
		GameObject go = Instantiate(CopyItem) as GameObject;
		go.transform.parent = Trans_Move;
		go.transform.localScale = Vector3.one;	
		// Entries fill each column top then bottom: entry n goes to x = -225 + 235*(n/2), with y 0
		// for even n and -240 for odd. For example, entry 5 lands at (245, -240).
		go.transform.localPosition = new Vector3(-225 + 235 * (count/2) ,count%2==0?0:-240,0);
		ResourceTaskItem item = go.GetComponent<ResourceTaskItem>();
		item.Stamina.text = stamina.ToString();
        item.Icon.SetTexture(icon);
		// star must be from 1 to Stars.Length; only that one star transform is made visible.
		item.Stars[star-1].localScale = Vector3.one;
		item.Enable = level;
		item.Button_Enter.Tag = map_id.ToString();
        item.Bg.SetTexture("pet_bg");
		// Each new column starts on an even count. The fourth column (count 6) lowers the bottom
		// by 140 and each later column by 260, so the first three columns need no scrolling.
		if(count%2==0)
		{
			if(count==6)
			{
				uiPanelController.bottom-=140;
			}
			else if(count>6)
			{
				uiPanelController.bottom-=260;
			}
		}
		
		ItemList.Add(item);
	}
	
	public void ClearItem()
	{
		for(int i=0,count=ItemList.Count;i<count;i++)
		{
			DestroyImmediate(ItemList[i].gameObject);
		}
		
		ItemList.Clear();
		
		// Resets the scroll extent and position so the next batch starts from the first column.
		uiPanelController.bottom = 0;
		
		Trans_Move.transform.localPosition = Vector3.zero;
	}
}
