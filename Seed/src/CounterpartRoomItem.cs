/*
 * Shows one entry in the room list: the room's level, number and name, and its three rewards
 * through the embedded CounterpartReward. It also shows an over marker, whether the room can be
 * joined, and the icons of its member slots. Drags on the entry are passed to the scroll
 * controller, so the list still scrolls when a drag starts on an entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class CounterpartRoomItem : MonoBehaviour 
{
	public int roomID;
	
	public UILabel customLevel;
	
	public UILabel customNo;
	
    public UILabel customName;
	
	public CounterpartReward rewards;
	
	public GameObject overObj ;
	
    public GameObject buttonAdd ;
    public GameObject buttonCannotAdd ;

    public GameObject rewardsTrans ;

    public ScrollViewController controller ;
	
	public List<CounterpartRoleItem> roles = new List<CounterpartRoleItem>();
	
	public void OnDrag (Vector2 delta)
	{
		controller.OnDrag(delta);
	}
	
    public void setCustomLevel(string text)
    {
       customLevel.text = text;
    }

    public void setCustomNo(string text)
    {
       customNo.text = text;
    }

    public void setCustomName(string text)
    {
       customName.text = text;
    }
	
	public void setButtonActive(bool canAdd)
	{
		buttonAdd.SetActive(canAdd);
		buttonCannotAdd.SetActive(!canAdd);
	}
	
    public void setOverObjActive(bool active)
	{
	    overObj.SetActive(active);
	}
	
	public void setAllReward( string leftIcon,
		 					  string leftNum,
		 					  bool leftChip,
							  string lb,
							  string lr,
		 					  string middleIcon,
		 					  string middleNum,
		 					  bool middleChip,
							  string mb,
							  string mr,
		 					  string rightIcon,
		 					  string rightNum,
		 					  bool rightChip,
							  string rb,
							  string rr
	                          )
	{
		// Each slot's name is passed as an empty string; the entry shows icon, count, chip,
		// background and rarity.
		rewards.setRewardInfo(leftIcon,leftNum,string.Empty,leftChip,
			lb,lr,
			middleIcon,middleNum,string.Empty,middleChip,
			mb,mr,
			rightIcon,rightNum,string.Empty,rightChip,
			rb,rr);
	}
	
    /// <summary>
    /// index must fall within roles; only the icon, level, VIP badge and leader marker are set
    /// here.
    /// </summary>
    public void addRoomRole(int index,string roleIcon,string level,int vip,bool master)
    {
        roles[index].setRoleIcon(roleIcon);
		roles[index].setRoleLevel(level);
		roles[index].setVipIcon(vip);
		
		roles[index].setMasterActive(master);
    }
}
