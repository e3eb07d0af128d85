/*
 * Builds a horizontal row of clones of a template and shifts this object so the row is centred.
 * Clones sit under the template's parent, and each build destroys the previous ones. GetTagItem
 * returns the WingTagItem component of the clone at an index.
 */
using UnityEngine;
using System.Collections;

public class WingTagItems : MonoBehaviour {
	
	public GameObject copyItem;
	
	private ArrayList itemsList = new ArrayList();
	public int offsetPos = 50;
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
			item.transform.parent = copyItem.transform.parent;
			// With offset 50, clone i is placed 50 * i to the right of the template.
			item.transform.localPosition = new Vector3(copyItem.transform.localPosition.x + offsetPos * i, copyItem.transform.localPosition.y, 0);
			item.transform.localScale = Vector3.one;	
			item.name = "WingTagItem" + i.ToString();
			itemsList.Add (item);
		}
		
		// Zero scale hides the template but keeps it active, so later clones copy an active
		// object.
		copyItem.transform.localScale = Vector3.zero;
		
		Vector3 pos  = transform.localPosition;
		// Three items at 50 give x = -50, placing the middle clone over the origin.
		pos.x        = -offsetPos / 2.0f * (count - 1);
		transform.localPosition = pos;
	}
	
	
	public void ClearItems()
	{
		for(int i = 0; i < itemsList.Count; ++i)
		{
			Destroy((GameObject)itemsList[i]);
		}
		itemsList.Clear();
	}

	public WingTagItem GetTagItem(int index)
	{
		// The index must be less than the number of clones built, or the lookup throws.
		return ((GameObject)itemsList[index]).GetComponent<WingTagItem>();
	}
}
