/*
 * Builds the invite screen: a two-column grid of friend rows cloned from FriendItemCopy and a row
 * of member slots cloned from MemberItemCopy. Member slots use a role id of 0 to mean empty;
 * SetMember fills the first empty one and RemoveMember empties one by id. Both templates are
 * scaled to zero in Awake so only their clones show.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 邀请好友界面类
/// </summary>
public class InviteFriend : MonoBehaviour {
	public static InviteFriend Instance = null;
	public UILabel Label_Title;

	//copy
	public InviteFriendItem FriendItemCopy;
	public InviteFriendMember MemberItemCopy;

	public UIPanelController panelController;

	//position
	public Transform Trans_Friend;
	public Transform Trans_Start;
	public Transform Trans_Leave;
	public Transform Trans_Refresh;

	//ob
	public GameObject Object_Invite;
	public GameObject Object_Wait;

	public DynamicTexture Texture_Map;
	public UILabel Label_MasterName;
	public UILabel Label_MapLevel;
	public UILabel Label_MapStamina;
	public UILabel Label_MapTimes;

	private List<InviteFriendItem> inviteFriendList = new List<InviteFriendItem>();
	private List<InviteFriendMember> inviteMemberList = new List<InviteFriendMember>();

	void Awake()
	{
		Instance = this;

		FriendItemCopy.transform.localScale = Vector3.zero;
		MemberItemCopy.transform.localScale = Vector3.zero;
		// The prefab's slot button: a member's slot shows his profile by his role id.
		MemberItemCopy.Button.EventName = "InviteFriend_Member";
	}

    void Start()
    {
        
    }

	public bool IsMaster
	{
		set
		{
			// Hides the waiting object for the master and the invite object otherwise; neither is
			// shown again here.
			if(value)
			{
				Object_Wait.SetActive(false);
			}
			else
			{
				Object_Invite.SetActive(false);
			}
		}
	}

	public void AddFriend(long role_id, string role_vip, string role_icon, string role_name, string role_battle, string role_level)
	{
		int index = inviteFriendList.Count;
		
		GameObject obj = Instantiate(FriendItemCopy.gameObject) as GameObject;
		obj.transform.parent = Trans_Friend;
		obj.transform.localScale = Vector3.one;
		
		float xOffset = 8;
		if(index%2 != 0)
		{
			xOffset = 348;
		}
		// Even indexes take the left column and odd indexes the right; index 3, for example, goes
		// to x 348, y -5-100 = -105.
		float yOffset = -5-(index/2)*100;
		obj.transform.localPosition = new Vector3(xOffset, yOffset, 0);
		
		InviteFriendItem item = obj.GetComponent<InviteFriendItem>();
		item.RoleServerId = role_id;
		item.RoleVIP = role_vip;
		item.RoleIcon = role_icon;
		item.RoleName = role_name;
		item.RoleBattle = role_battle;
		item.RoleLevel = role_level;

		//超过 5 个 好友 扩大面板
		if(index >= 5 && index%2 == 0)
		{
			panelController.bottom+=100;
		}
		inviteFriendList.Add(item);
	}

	public InviteFriendItem GetFriendItem(long role_id)
	{
		for(int i = 0, max = inviteFriendList.Count; i < max; i++)
		{
			if(inviteFriendList[i].RoleServerId == role_id)
			{
				return inviteFriendList[i];
			}
		}
		
		return null;
	}

	public int FriendCount()
	{
		return inviteFriendList.Count;
	}

	public void ClearFriends()
	{
		for(int i = 0, max = inviteFriendList.Count; i < max; i++)
		{
			GameObject.Destroy(inviteFriendList[i].gameObject);
		}
		
		inviteFriendList.Clear();

		// Resets the panel height and the friend container's position to their start.
		panelController.bottom = 0;
		Trans_Friend.transform.localPosition = Vector3.zero;
	}

	public void AddMemberPosition(int count)
	{
		for(int i = 0; i < count; i++)
		{
			GameObject obj = Instantiate(MemberItemCopy.gameObject) as GameObject;
			obj.transform.parent = MemberItemCopy.transform.parent;
			obj.transform.localScale = Vector3.one;

			// Slots sit 105 apart, going right from the template's position.
			obj.transform.localPosition = new Vector3(i*105+MemberItemCopy.transform.localPosition.x, MemberItemCopy.transform.localPosition.y,0);
			
			InviteFriendMember member = obj.GetComponent<InviteFriendMember>();
			// An id of 0 marks the slot free and shows the placeholder head.
			member.RoleServerId = 0;
			
			inviteMemberList.Add(member);
		}
	}

	public void SetMember(long role_id, string role_vip, string role_icon, string role_level, bool role_master)
	{
		// Only the first free slot is filled; if none is free, the member is dropped.
		for(int i = 0, max = inviteMemberList.Count; i < max; i++)
		{
			if(inviteMemberList[i].RoleServerId == 0)
			{
				inviteMemberList[i].RoleServerId = role_id;
				inviteMemberList[i].RoleVIP = role_vip;
				inviteMemberList[i].RoleLevel = role_level;
				inviteMemberList[i].RoleIcon = role_icon;
				// Set after RoleServerId, whose setter hides the master badge.
				inviteMemberList[i].RoleMaster = role_master;
				
				break;
			}
		}
	}

	public void RemoveMember(long role_id)
	{
		for(int i = 0, max = inviteMemberList.Count; i < max; i++)
		{
			if(inviteMemberList[i].RoleServerId == role_id)
			{
				// Resetting to 0 hides the slot's VIP and level again.
				inviteMemberList[i].RoleServerId = 0;
				
				break;
			}
		}
	}
}
