using UnityEngine;

/// <summary>
/// One activity tab. SetInfo stores the ui id, writes the name, shows a count badge only for
/// positive numbers, toggles the selected marker and tags the button.
/// </summary>
public class RechargeActivityTag : MonoBehaviour {

	public UILabel nameLab;
	public UILabel numbLab;
	public Transform numbTra;
	public Transform selectTra;

	private int index=0;
	public NGUIButtonEvent buttonEvent;

	public void SetInfo(RechargeActivityUIInfo.TagInfo info){
		index = info.uiId;
		nameLab.text = info.iconName;
		if(info.numb>0){
			numbLab.text = info.numb.ToString();
			numbTra.localScale=Vector3.one;
		}
		else{
			numbTra.localScale=Vector3.zero;
		}

		if(info.isSelect){
			selectTra.localScale = Vector3.one;
		}
		else{
			selectTra.localScale = Vector3.zero;
		}

		// Tag is "type,activityId"; for example, type 2 and activity 15 give "2,15".
		buttonEvent.Tag=info.type+","+info.activityId;
	}

	void OnDrag(Vector2 delta){
	}
}
