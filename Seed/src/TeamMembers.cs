/*
 * Shows a row of team-member cards cloned from a hidden template and keyed by network id.
 * AddMember places each new card 180 units right of the last one and drops it in with an elastic
 * tween. SetMemberHP and SetMemberDead update the first card whose NetId matches. RemoveMember
 * destroys that card and closes the gap.
 */
using UnityEngine;
using System.Collections.Generic;
using Seed;

public class TeamMembers : MonoBehaviour
{
	public GameObject CopyItem;
	public List<TeamMemberItem> TeamMemberList = new List<TeamMemberItem>();

	public static TeamMembers Instance = null;
	void Awake()
	{
		// Zero scale hides the template but keeps it as the parent and position source for clones.
		CopyItem.transform.localScale = Vector3.zero;
		Instance = this;
	}

	void Start()
	{

	}
	
	public void AddMember(long id,string icon,string name,string level,float hp,float delay)
	{
		GameObject obj = GameObject.Instantiate(CopyItem) as GameObject;
		obj.transform.parent = CopyItem.transform.parent;
		// Clones inherit the template's zero scale, so full scale is restored here.
		obj.transform.localScale = new Vector3(1,1,1);

		// Slot x is the template's x plus 180 per existing card, e.g. the third card (Count 2)
		// sits 360 to the right of the template.
		obj.transform.localPosition = new Vector3(CopyItem.transform.localPosition.x + TeamMemberList.Count * 180,CopyItem.transform.localPosition.y,1);
		TeamMemberItem memberitem = obj.GetComponent<TeamMemberItem>();
		memberitem.NetId = id;
		memberitem.Icon.spriteName = icon;
		memberitem.Name.text = name;
		memberitem.Level.text = level;
		// hp is used directly as the bar's horizontal scale, so 0.5 shows a half-length bar.
		memberitem.HP.transform.localScale = new Vector3(hp,1,1);
		TeamMemberList.Add(memberitem);

		Vector3 pos = obj.transform.localPosition;
		// The card starts 200 units above its slot and tweens back down to it after the given
		// delay.
		obj.transform.localPosition += new Vector3(0,200,0);
		iTween.MoveTo(obj.gameObject,iTween.Hash("position",pos,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutElastic,"delay",delay));
	}
	
	public void SetMemberHP(long id,float hp)
	{
		for(int i = 0;i < TeamMemberList.Count;i++)
		{
			if(id == TeamMemberList[i].NetId)
			{
				TeamMemberList[i].HP.transform.localScale = new Vector3(hp,1,1);
				break;
			}
		}
	}
	
	public void RemoveMember(long id)
	{
		for(int i = 0;i < TeamMemberList.Count;i++)
		{
			if(id == TeamMemberList[i].NetId)
			{
				GameObject.Destroy(TeamMemberList[i].gameObject);
				TeamMemberList.RemoveAt(i);
				break;
			}
		}
		// Re-lays every remaining card so the row stays packed at 180-unit steps from the
		// template.
		for(int i = 0;i < TeamMemberList.Count;i++)
		{
			TeamMemberList[i].transform.localPosition = new Vector3(CopyItem.transform.localPosition.x + 180 * i,CopyItem.transform.localPosition.y,1);
		}
	}
	
	public void SetMemberDead(long id, bool isdead)
	{
		for(int i = 0; i < TeamMemberList.Count; i++)
		{
			if(id == TeamMemberList[i].NetId) 
			{
				TeamMemberList[i].Dead.gameObject.SetActive(isdead);
				break;
			}
		}
	}
}
