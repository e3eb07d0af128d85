/*
 * One reward slot inside a gift row. SetInfo fills it from an ItemInfo record, hides it by zero
 * scale when inactive, and builds a comma-separated button tag. setItemInfo and setButtonEventTag
 * fill it from loose values, as RechargeActivityGift.addItem does. Drags are forwarded to the
 * activity scroll controllers.
 */
using UnityEngine;

public class RechargeActivityGiftItem : MonoBehaviour {

	public UISprite bgSpr;
	public DynamicTexture iconSpr;
	public UILabel nameLab;
	public UILabel numbLab;

	public NGUIButtonEvent buttonEvent;

	public void SetInfo(RechargeActivityUIInfo.ItemInfo info,int giftId,int gItemId){
		if(!info.isActive){
			transform.localScale=Vector3.zero;
			return;
		}

		transform.localScale = Vector3.one;
		bgSpr.spriteName = info.bgName;
		iconSpr.SetTexture(info.iconName);
		nameLab.text = info.itemName;
		numbLab.text = info.numb.ToString();
		// Tag order is itemId, giftId, gItemId, itemType; for example "101,3,2,1".
		buttonEvent.Tag=info.itemId.ToString()+","+giftId.ToString()+","+gItemId.ToString()+","+info.itemType.ToString();
	}

	public void setItemInfo(string bg,string icon,string name,int num){
		bgSpr.spriteName = bg;
		iconSpr.SetTexture(icon);
		nameLab.text = name;
		numbLab.text = num.ToString();
	}

	public void setButtonEventTag(string tag){
		buttonEvent.Tag=tag;
	}

	void OnDrag(Vector2 delta){
			if(RechargeActivity.Instance!=null){
				RechargeActivity.Instance.controller.OnDrag(delta);
			}
			
			if(ActivityRewardInstruction.Instance!=null){
				ActivityRewardInstruction.Instance.controller.OnDrag(delta);
			}
	}
}
