/*
 * Builds a horizontal row of clones of a template object and centres it by shifting this object's
 * local x. Clones sit beside the template under the same parent and are tracked in a list. Each
 * build destroys the previous clones first, and GetPromoteItem reads a clone's WingPromoteItem
 * component by its position in the row.
 */
using UnityEngine;
using System.Collections;

public class WingPromoteItems : MonoBehaviour {
	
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
			// Clone i sits offsetPos * i to the right of the template; with 50, clone 2 is 100 to
			// the right.
			item.transform.localPosition = new Vector3(copyItem.transform.localPosition.x + offsetPos * i, copyItem.transform.localPosition.y, 0);
			item.transform.localScale = Vector3.one;	
			item.name = "WingPromoteItem" + i.ToString();
			itemsList.Add (item);
		}
		
		// The template is hidden by zero scale rather than deactivated, so later clones still copy
		// an active object; their scale is reset to one above.
		copyItem.transform.localScale = Vector3.zero;
		
		Vector3 pos  = transform.localPosition;
		// With count 3 and offset 50, x becomes -50. With count 0 it becomes +25.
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

	public WingPromoteItem GetPromoteItem(int index)
	{
		// The index must be below the current clone count, or the ArrayList lookup throws.
		return ((GameObject)itemsList[index]).GetComponent<WingPromoteItem>();
	}
}
