/*
 * On click, copies the item's label into year and closes the year grid.
 */
using UnityEngine;

public class updateyear : MonoBehaviour {
	public UILabel year;

	void OnClick(){
		year.text = gameObject.GetComponentInChildren<UILabel>().text;
		Checkage.instance.yearuiGridobj.SetActive (false);
	}
}
