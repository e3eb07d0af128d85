/*
 * Singleton list of resource stages. Each AddItem clones the hidden template under Trans, stacks
 * it 165 units below the previous row, fills its texts and icon, and tags its button with the map
 * id. It then shows either the Operation part or the Level label. Once more than three rows exist,
 * each new row extends the panel bottom by 165 so the list can scroll to it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourcePVE : MonoBehaviour {

	public GameObject CopyItem;
	public Transform Trans;
	public UIPanelController uiPanelController;
	
	List<ResourceItem> resourcelist = new List<ResourceItem>();
	
	public static ResourcePVE Instance = null;
	void Awake () {
		Instance = this;
		
		CopyItem.transform.localScale = Vector3.zero;
	}
	void Start () {
		
	}
	
	public void AddItem( int mapId
	                    ,string title
	                    , string description
	                    , string icon
	                    , string button
	                    , string freetime
	                    , string cost
	                    , string level
	                    , bool isEnable)
	{	
		int index = resourcelist.Count;
		GameObject go = Instantiate(CopyItem) as GameObject;
		go.transform.parent = Trans;
		go.transform.localScale = new Vector3(1,1,1);
		// Row n sits at y = -165n; for example, the fourth row (index 3) is at -495.
		go.transform.localPosition = new Vector3(0,-165*index,0);
		ResourceItem item = go.GetComponent<ResourceItem>();
		item.Title.text = title;
		item.Description.text = description;
		item.ButtonTitle.text = button;
		item.FreeTimes.text = freetime;
		item.CostStamina.text = cost;
		item.buttonEvent.Tag = mapId.ToString();
        item.Level.text = level;
        item.Icon.SetTexture(icon);
		item.name = index.ToString();
		
		// Both parts are hidden first; isEnable then shows Operation, and otherwise the Level
		// label is shown.
		item.Operation.transform.localScale = Vector3.zero;
		item.Level.transform.localScale = Vector3.zero;

		if(isEnable)
		{
			item.Operation.localScale = new Vector3(1,1,1);
		}
		else
		{
			item.Level.transform.localScale = new Vector3(1,1,1);
		}
		
		resourcelist.Add(item);

		if(resourcelist.Count > 3)
		{
			uiPanelController.bottom += 165;
		}
	}
}
