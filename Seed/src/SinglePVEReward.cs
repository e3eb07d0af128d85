/*
 * Builds a reward-choice panel: addRewardInfo collects entries, showRewards clones the template
 * item once per entry in a centered row, and selectItem moves one shared selection marker onto the
 * matching clone. rewardInfos and rewards are parallel lists, so showRewards must run before any
 * selection. addRole fills preset role slots by index, and Awake publishes the static Instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SinglePVEReward : MonoBehaviour
{
	public static SinglePVEReward Instance = null;
	
	public int itemOffset; 
	public CounterpartRewardItem rewardItem;
	public UILabel title;
	public UILabel firstReward;
	public GameObject selectObj;
	public NGUIButtonEvent getReward;

	public List<CounterpartRoleItem> roles = new List<CounterpartRoleItem>();
	public List<rewardInfo> rewardInfos = new List<rewardInfo>();
	public List<CounterpartRewardItem> rewards = new List<CounterpartRewardItem>();
	
	private bool isFirstReward;
	void Awake()
	{
		Instance = this;	
	}
	
	public void setFirstRewardActive(bool active)
	{
		isFirstReward = active;
		firstReward.gameObject.SetActive (active);
		selectObj.SetActive (!active);
		// Pick mode needs at least one entry and needs showRewards to have run, since it
		// preselects the first entry's id.
		if(!active)
		{
			selectItem(rewardInfos[0].id.ToString());
		}
		else
		{
			title.text = firstReward.text;
		}
	}
	
	public void addRole(int index, int roleID, string name, string icon, string damage, bool canAdd)
	{
		roles[index].setFriendID(roleID);
		roles[index].setRoleName(name);
		roles[index].setRoleIcon(icon);
		roles[index].setCombatNum(damage);
		roles[index].setButtonAddFriendActive(canAdd);
		roles[index].gameObject.SetActive (true);
	}
	
	public void addRewardInfo(int index, int ID,string Icon,string Num,string Name,bool Chip,string Bg,string Rare)
	{
		rewardInfo info = new rewardInfo(ID,Icon,Name,Num,Chip,Bg,Rare);
		rewardInfos.Add(info);
	}
	
	public void showRewards () 
	{
		int num = rewardInfos.Count;
		Vector3 position = Vector3.zero;
		if(num>0)
		{
			// Centers the row on zero: itemOffset 100 with three rewards starts at -100, giving
			// -100, 0 and 100; integer division truncates, so offset 101 with two rewards starts
			// at -50.
			position.x = -itemOffset*(num-1)/2;	
		}
		for(int i=0;i<num;i++)
		{
			GameObject obj = Instantiate(rewardItem.gameObject) as GameObject;
			obj.transform.parent = rewardItem.transform.parent;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = position + new Vector3(i*itemOffset,0,0);
			obj.SetActive(true);
			// The button tag carries the reward id that selectItem later parses back.
			obj.GetComponent<NGUIButtonEvent>().Tag = rewardInfos[i].id.ToString();
			CounterpartRewardItem item = obj.GetComponent<CounterpartRewardItem>();
			item.setIcon(rewardInfos[i].icon);
			item.setName(rewardInfos[i].name);
			item.setNum(rewardInfos[i].num);
			item.setChip(rewardInfos[i].chip);
			item.SetBg(rewardInfos[i].bg);
			item.SetRare(rewardInfos[i].rare);
			rewards.Add(item);
		}
	}
	
	public void hasInviteTargetRole(long roleID)
	{
		foreach(CounterpartRoleItem item in roles)
		{
			if(item.targetRoleID == roleID)
			{
				item.cannotAdd.gameObject.SetActive(true);
				item.addFriend.gameObject.SetActive(false);
				break;
			}
		}
	}
	
	public void selectItem(string tag)
	{
		// No selection is kept in first-reward mode.
		if(isFirstReward)
		{
			return;
		}
		getReward.Tag = tag;
		for(int i=0;i<rewardInfos.Count;i++)
		{
			// The tag must parse as an int or int.Parse throws; if several entries share the id,
			// the marker ends on the last one.
			if(rewardInfos[i].id == int.Parse(tag))
			{
				showSelectEffect(rewards[i].gameObject);
			}
		}
	}
	
	void showSelectEffect(GameObject obj)
	{
		selectObj.transform.parent = obj.transform;
		selectObj.transform.localPosition = Vector3.zero;
		selectObj.SetActive (true);
	}
}
