/*
 * Builds a vertical list of clones of a template under this object, each one offsetPos below the
 * one before it. It sizes the panel controller's bottom from how far the list runs past about four
 * rows. SetItemsPos moves the whole list either to its start or to its end.
 */
using UnityEngine;
using System.Collections;

public class WingPropItemsControl : MonoBehaviour {
	
	public GameObject copyItem;
	public UIPanelController PanelCol;
	
	private ArrayList itemsList = new ArrayList();
	public int offsetPos = 110;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	public void CreateItems(int count)
	{
		ClearItems();
		for(int i = 0; i < count; ++i)
		{
			GameObject item = Instantiate(copyItem) as GameObject;
			// The clones are children of this transform, so moving it in SetItemsPos moves every
			// row together.
			item.transform.parent = transform;
			item.transform.localPosition = new Vector3(copyItem.transform.localPosition.x, copyItem.transform.localPosition.y - offsetPos * i, 0);
			item.transform.localScale = Vector3.one;	
			item.name = "WingPropItem" + i.ToString();
			itemsList.Add (item);
		}
		
		copyItem.transform.localScale = Vector3.zero;		
		
		// With 6 rows and offset 110, bottom = 1.9 * 110 = 209. With 4 or fewer rows it goes
		// negative and is clamped to 0 below.
		PanelCol.bottom = (itemsList.Count - 4.1f) * offsetPos;
		
		if(PanelCol.bottom < 0)
		     PanelCol.bottom = 0;
	}

	public void ClearItems()
	{
		for(int i = 0; i < itemsList.Count; ++i)
		{
			Destroy((GameObject)itemsList[i]);
		}
		itemsList.Clear();
	}

	public WingPropItem GetItem(int index)
	{
		return ((GameObject)itemsList[index]).GetComponent<WingPropItem>();
	}

	public void SetItemsPos(bool isEnd)
	{
		if(isEnd)
		{
			// The end position lifts the list by the rows past the first four; 6 rows at 110 give
			// 220.
			float y = (itemsList.Count - 4) * offsetPos;
			if(y < 0)
			   y = 0;
			
			transform.localPosition = new Vector3(0, y, 0);
		}
		else
			transform.localPosition = Vector3.zero;
	}
}
