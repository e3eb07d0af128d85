/*
 * On click, copies the item's label into month, closes the month grid and enables confirm.
 */
using UnityEngine;

public class updatemonth : MonoBehaviour {
	public UILabel month;

	void OnClick(){
		month.text = gameObject.GetComponentInChildren<UILabel>().text;
		Checkage.instance.monthuiGridobj.SetActive (false);
		Checkage.instance.comfirmbtn.enabled = true;

	}
}
