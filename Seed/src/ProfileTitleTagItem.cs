/*
 * A collapsible group of titles. SetInfo clones one title item per entry under itemTra and starts
 * with the group collapsed. Each click flips between expanded and collapsed and then asks Profile
 * to refresh all titles. Drags go to the scrolling panel.
 */
using UnityEngine;

public class ProfileTitleTagItem : MonoBehaviour {

	public UILabel titleLab;

	public Transform itemTra;

	public GameObject copyItem;

	public UIPanelController panelCol;

	public Transform plusTra;
	public Transform minusTra;

	bool stateFlag;

	public float BaseSpacing{
		get{return baseSpacing;}
	}

	public float Spacing{
		get{return spacing;}
	}

	float baseSpacing = 45;
	/// <summary>
	/// Spacing starts at the base of 45 and grows by 90 for each item added in SetInfo, so three
	/// items give 315. Nothing in this class lowers it again.
	/// </summary>
	float spacing = 45;

	public void SetInfo(ProfileTitleUIInfo.Tag tagInfo){
		minusTra.localScale = Vector3.zero;
		titleLab.text = tagInfo.titleName;
		for(int index=0;index<tagInfo.itemList.Count;index++){
			GameObject tmpObj = Instantiate(copyItem) as GameObject;
			tmpObj.transform.parent = itemTra;
			tmpObj.transform.localScale = Vector3.one;
			// Items are stacked 90 units apart, going down from 0.
			tmpObj.transform.localPosition = new Vector3(0,index*-90,0);
			spacing+=90;
			ProfileTitleItem tmpTitleItem = tmpObj.GetComponent<ProfileTitleItem>();
			tmpTitleItem.SetInfo(tagInfo.itemList[index]);
		}
		itemTra.localScale = Vector3.zero;
		stateFlag = false;
	}

	public bool StateFlag{
		get{return stateFlag;}
	}

	void SetItemState(){

		if(stateFlag){
			itemTra.localScale = Vector3.zero;
			plusTra.localScale = Vector3.one;
			minusTra.localScale =Vector3.zero;
		}else{
			itemTra.localScale = Vector3.one;
			plusTra.localScale = Vector3.zero;
			minusTra.localScale =Vector3.one;
		}

		// stateFlag is true while the group is expanded. It is flipped after the scales are
		// applied, so it ends up holding the new state.
		stateFlag = !stateFlag;

	}

	void OnClick(){

		SetItemState();

		// Called after the toggle, so StateFlag already holds the new state.
		Profile.Instance.UpdateAllTitle();
	}

	void OnDrag (Vector2 delta)
	{
		panelCol.OnDrag(delta);
	}
}
