/*
 * Clones a hidden template item into a grid of task buttons under the template's parent, three per
 * row. Awake sets the static Instance and shrinks the template to zero scale. Each AddTast call
 * then places the next clone from the number of clones already added, sets its sprite and label,
 * and records the clone.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainCityFuncTastGroup : MonoBehaviour
{
	public static MainCityFuncTastGroup Instance=null;
    public GameObject CopyItem;

    private List<Transform> tastList = new List<Transform>();

	void Awake ()
	{
        Instance = this;
		//hide the move item
		CopyItem.transform.localScale=Vector3.zero;
	}

	public void AddTast (string icon, string name, string itemName)
	{

		GameObject newFlag = Instantiate(CopyItem) as GameObject;
		
		newFlag.transform.parent = CopyItem.transform.parent;
		newFlag.transform.localScale =new Vector3(1f,1f,1f);
        // Column is Count % 3 at 115 units apart, and row is Count / 3 at 110 units down. For
        // example, with three items already added, the new one goes in column 0, row 1: template
        // x, template y - 110.
        newFlag.transform.localPosition = new Vector3(CopyItem.transform.localPosition.x + (tastList.Count % 3) * 115, CopyItem.transform.localPosition.y - (tastList.Count / 3) * 110, 0);

        newFlag.transform.FindChild("taskbg").GetComponent<UISprite>().spriteName = icon;
        newFlag.transform.FindChild("Label").GetComponent<UILabel>().text = name;

        // The button Tag holds the zero-based order in which the item was added, as text.
        newFlag.GetComponent<NGUIButtonEvent>().Tag = tastList.Count.ToString();
		newFlag.name = itemName;
        tastList.Add(newFlag.transform);
	}

}
