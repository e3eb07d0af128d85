/*
 * Shows one title entry as text or as an icon, depending on its resource type. It tags its buttons
 * with the title id, switches between enable and disable buttons against a selected id, and passes
 * drags on to the scrolling panel.
 */
using UnityEngine;

public class ProfileTitleItem : MonoBehaviour {

	public DynamicTexture iconSpr;

	public UILabel nameLab;

	public NGUIButtonEvent buttonEvent;

	public NGUIButtonEvent enableButtonEvent;

	int id;

	public Transform enableButtonTra;
	public Transform disableButtonTra;

	public UIPanelController panelCol;
	
	public void SetInfo(ProfileTitleUIInfo.Item info){
		// The tag packs id and disable time as "titleId,disableTime", for example "12,0".
		buttonEvent.Tag = info.titleId+","+info.disableTime;
		if(enableButtonEvent != null){
			enableButtonEvent.Tag = info.titleId.ToString();
		}


		id = info.titleId;

		// Both are hidden first, so only the one chosen by resType becomes visible. Type 1 shows
		// text, type 2 shows an icon, and any other value leaves both hidden.
		iconSpr.transform.localScale = Vector3.zero;
		nameLab.transform.localScale = Vector3.zero;

		if(info.resType == 1){
			nameLab.text = info.resName;
			nameLab.transform.localScale = Vector3.one;
		}else if(info.resType == 2){
			iconSpr.SetTexture(info.resName);
			iconSpr.transform.localScale = Vector3.one;
		}else if(info.resType == 3){

		}
	}

	
	public void SetEnable(int selectId){

		// When this entry is the selected one, its enable button is hidden and its disable button
		// is shown.
		if(selectId == id){
			enableButtonTra.localScale = Vector3.zero;
			disableButtonTra.localScale = Vector3.one;
		}else{
			enableButtonTra.localScale = Vector3.one;
			disableButtonTra.localScale = Vector3.zero;
		}
		
	}
	
	void OnDrag (Vector2 delta)
	{		
		panelCol.OnDrag(delta);
	}
}
