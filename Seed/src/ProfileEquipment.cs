/*
 * Builds six equipment slots when the object wakes. It clones a template item into two columns,
 * stores each clone's item component in order and then hides the template. The component is
 * published through the static Instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProfileEquipment : MonoBehaviour {

	public GameObject CopyItem;

	public List<ProfileEquipmentItem> EquipmentItems = new List<ProfileEquipmentItem>();

	public float FrameWidth = 100;

	public float FrameHeight = 50;

	public static ProfileEquipment Instance = null;

	void Awake(){
		ProfileEquipment.Instance = this;

		for(int index=0;index<6;index++){
			GameObject tmpObj = Instantiate(CopyItem) as GameObject;
			tmpObj.transform.parent = CopyItem.transform.parent;
			tmpObj.transform.localScale = new Vector3(1,1,1);
			// Each clone's button tag is its slot index as a string, from "0" to "5".
			tmpObj.GetComponent<NGUIButtonEvent>().Tag = index.ToString();
			// Even indices go in the left column at -FrameWidth and odd ones in the right column.
			// The row is index/2, so with the defaults index 3 sits at (100, -90).
			float x = -FrameWidth;
			if(index%2==1){
				x = FrameWidth;
			}
			float y = -FrameHeight*(index/2)-40;
			tmpObj.transform.localPosition = new Vector3(x,y,0);
			ProfileEquipmentItem tmpTitleItem = tmpObj.GetComponent<ProfileEquipmentItem>();
			this.EquipmentItems.Add(tmpTitleItem);
		}

		// The template is hidden only after all clones are made from it.
		CopyItem.gameObject.SetActive(false);
		
	}
}
