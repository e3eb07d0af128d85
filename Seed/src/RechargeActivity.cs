/*
 * Singleton activity panel that sets the title, time, content and purchase button, and builds a
 * scrolling list of gift rows by cloning the gift template into the ScrollViewController. tempGift
 * holds the row most recently added or reset, so addItemOfGift fills that row and must follow the
 * addGift or resetGift call for the intended row. removeAllGift destroys every row and empties the
 * controller's list.
 */
using UnityEngine;

public class RechargeActivity : MonoBehaviour {

	public UILabel activityTitle;
	public UILabel activityTime;
	public UILabel remainTime;
	public GameObject activityForver;
	public UILabel activityContent;
	public GameObject buttonPurchase;
	public ScrollViewController controller;

	public RechargeActivityGift gift;
	private RechargeActivityGift tempGift;

	public static RechargeActivity Instance=null;

	void Awake () {
		Instance=this;
	}

	public void setActivityTitle(string title){
		activityTitle.text = title;
	}

	public void setActivityTime(string time){
		// A null or empty time hides both time labels and shows the forever marker instead;
		// remainTime is then hidden too.
		if(string.IsNullOrEmpty(time)){
			activityTime.gameObject.SetActive(false);
			remainTime.gameObject.SetActive(false);
			activityForver.SetActive(true);
		}
		else{
			activityTime.gameObject.SetActive(true);
			remainTime.gameObject.SetActive(true);
			activityForver.SetActive(false);
			activityTime.text = time;
		}

	}
	
	public void setRemainTime(string time){
		remainTime.text = time;
	}

	public void setActivityContent(string content){
		activityContent.text = content;
	}

	public void setButtonPurchaseActive(bool active){
		buttonPurchase.SetActive(active);
	}

	public void addGift(string title,bool receiveActive,bool hasReveiveActive,bool cantReceiveActive,bool purchaseActive,bool cantPurchaseActive,
                        int price,int times,string tag,string warning=""){
		// Each clone is parented under the controller and activated. Its purchase and receive
		// events get the same tag, so a handler tells them apart by event name.
		GameObject go=Instantiate(gift.gameObject) as GameObject;
		go.transform.parent=controller.transform;
		go.transform.localScale = Vector3.one;
		go.SetActive(true);
		tempGift=go.GetComponent<RechargeActivityGift>();
		tempGift.setGiftTitle(title);
		tempGift.setButtonActive(receiveActive,hasReveiveActive,cantReceiveActive,purchaseActive,cantPurchaseActive);
		tempGift.setPurchasePrice(price);
		tempGift.setRemainTimes(times);
		tempGift.setWarning(warning);
		tempGift.purchaseEvent.Tag=tag;
		tempGift.receiveEvent.Tag=tag;
		// The events the prefab's gift buttons carry.
		tempGift.purchaseEvent.EventName="Activity_Purchase";
		tempGift.receiveEvent.EventName="Activity_Receive";
	
		// resetGift and removeAllGift later reach rows only through controller.itemList, by
		// position.
		controller.addItem(tempGift.transform,false);
	}

	public void resetGift(int index,bool receiveActive, bool hasReveiveActive, bool cantReceiveActive, bool purchaseActive, bool cantPurchaseActive,int times,string warning=""){
		// Out-of-range indexes are ignored. A valid index also makes that row the target of later
		// addItemOfGift calls.
		if(index>=0&&index<controller.itemList.Count){
			tempGift = controller.itemList[index].GetComponent<RechargeActivityGift>();
			tempGift.setButtonActive(receiveActive,hasReveiveActive,cantReceiveActive,purchaseActive,cantPurchaseActive);
			tempGift.setRemainTimes(times);
			tempGift.setWarning(warning);
		}
	}
	
	public void removeAllGift(){

		for(int i=0;i<controller.itemList.Count;i++){
			Destroy(controller.itemList[i].gameObject);
			// Destroy takes effect at the end of the frame, so entries are nulled and the list is
			// cleared right away to stop further use.
			controller.itemList[i]=null;
		}
		controller.itemList.Clear();

	}

	public void addItemOfGift(string bg,string icon,string name,int num,string tag){
		tempGift.addItem(bg,icon,name,num,tag);
	}
}
