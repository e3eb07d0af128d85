/*
 * One gift row in the recharge activity list: a title, five button states, price, remaining times,
 * a warning and up to item.Length reward slots. addItem fills slots in order through the private
 * index, which only grows, so calls beyond the slot count are ignored. Drags on the row are
 * forwarded to whichever scroll controllers exist, so the list still scrolls when a drag starts on
 * a gift.
 */
using UnityEngine;

public class RechargeActivityGift : MonoBehaviour {

	public UILabel titleLab;
	public GameObject titleObj;
	public GameObject buttonReceive;
	public GameObject buttonHasReceive;
	public GameObject buttonCantReceive;
	public GameObject buttonPurchase;
	public GameObject buttonCantPurchase;
	public GameObject purchasePriceObj;
	public GameObject purchaseTimesObj;
	public NGUIButtonEvent receiveEvent;
	public NGUIButtonEvent purchaseEvent;
	public UILabel priceLab;
	public UILabel purchaseTimesLab;
	public UILabel warningLab;
	public UILabel lblLeftTime;

	private int index=0;

	public RechargeActivityGiftItem[] item=new RechargeActivityGiftItem[4];
	
	public void setGiftTitle(string title){
		// A null or empty title hides the whole title object rather than showing a blank label.
		if(string.IsNullOrEmpty(title)){
			titleObj.SetActive(false);
		}
		else{
			titleObj.SetActive(true);
			titleLab.text = title;
		}
	}

	public void setButtonActive(bool receiveActive,bool hasReveiveActive,bool cantReceiveActive,bool purchaseActive,bool cantPurchaseActive){
		buttonReceive.SetActive(receiveActive);
		buttonHasReceive.SetActive(hasReveiveActive);
		buttonCantReceive.SetActive(cantReceiveActive);
		buttonPurchase.SetActive(purchaseActive);
		buttonCantPurchase.SetActive(cantPurchaseActive);
		// The price and times boxes are visible exactly when the purchase button is.
		purchasePriceObj.SetActive(purchaseActive?true:false);
		purchaseTimesObj.SetActive(purchaseActive?true:false);
	}

	public void setPurchasePrice(int price){
		priceLab.text = price.ToString();
	}

	public void setRemainTimes(int times){
		purchaseTimesLab.text = times.ToString();
	}

	public void setWarning(string warning){
		warningLab.text = warning;
	}

	public void addItem(string bg,string icon,string name,int num,string tag){
		if(index<item.Length&&index>=0){
			// Each filled slot is activated; unfilled slots keep whatever active state they
			// already had.
			item[index].gameObject.SetActive(true);
			item[index].setItemInfo(bg,icon,name,num);
			item[index].setButtonEventTag(tag);
			index++;
		}
	}

	void OnDrag(Vector2 delta){
			// Both singletons are checked independently, so a drag reaches every panel that
			// currently exists.
			if(RechargeActivity.Instance!=null){
				RechargeActivity.Instance.controller.OnDrag(delta);
			}
			
			if(ActivityRewardInstruction.Instance!=null){
				ActivityRewardInstruction.Instance.controller.OnDrag(delta);
			}
	}

}
