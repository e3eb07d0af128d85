/*
 * Drives one player entry, used both as a room member slot and as a friend or nearby-player row.
 * Setters show the portrait, level, name, server, VIP badge and combat power, and switch the
 * leader, kick, add-friend and invite states. The set...ID methods write the role ID into
 * targetRoleID and into the Tag of the matching NGUIButtonEvent, so the button handler can read
 * which role was clicked. resetRoleItem returns a slot to its empty look.
 */
using UnityEngine;

public class CounterpartRoleItem : MonoBehaviour 
{
	public UISprite vipLevel;
	
	public GameObject defaultIcon;
	public UISprite roleIcon;
	public UILabel roleLevel;
	public UILabel roleName;
	public UILabel roleServer;
	
	public GameObject masterObj;
	
	public GameObject leaderObj;
	public GameObject otherObj;
	public GameObject kickObj;
	
	public GameObject addFriend;
	public GameObject cannotAdd;
	
	
	public GameObject canAddObj;
	public UILabel combatNum;
	public GameObject canInvite;
	public GameObject hasInvite;
	
	public GameObject division;
	
	/// <summary>
	/// Holds the ID from whichever set...ID call ran last, because the kick, friend and invite
	/// setters all overwrite it.
	/// </summary>
	public long targetRoleID;

	/// <summary>
	/// Level 0 or below hides the badge, and levels 1 to 9 get a zero pad, so 7 gives "vip_07" and
	/// 12 gives "vip_12".
	/// </summary>
	public void setVipIcon(int level)
	{
		if(level <= 0)
		{
			vipLevel.gameObject.SetActive(false);
		}
		else
		{
			vipLevel.gameObject.SetActive(true);
			if(level < 10)
			{
				vipLevel.spriteName = "vip_0" + level.ToString();
			}else
			{
				vipLevel.spriteName = "vip_" + level.ToString();
			}
		}
		
	}
	
	public void setRoleIcon(string icon)
	{	
		// With no icon the default portrait is shown and roleIcon is left as reset or an earlier
		// call set it.
		if(string.IsNullOrEmpty(icon))
		{
			defaultIcon.SetActive(true);
			return;
		}
		if(defaultIcon != null)
		{
			defaultIcon.gameObject.SetActive(false);
		}
		roleIcon.spriteName = icon;
		roleIcon.gameObject.SetActive(true);
		
	}
	
	public void setRoleLevel(string level)
	{
		roleLevel.gameObject.SetActive(true);
		roleLevel.text = "Lv." + level;
	}
	
	public void setRoleName(string name)
	{
		roleName.gameObject.SetActive(true);
		roleName.text = name;
	}
	
	public void setRoleServer(string server)
	{
		roleServer.gameObject.SetActive(true);
		roleServer.text = server;
	}
	
	public void setMasterActive(bool active)
	{
		masterObj.SetActive(active);
	}
	
	/// <summary>
	/// A leader shows only the leader tag; otherwise canKick picks either the kick button or the
	/// other tag, never both.
	/// </summary>
	public void setRoleTag(bool canKick,bool master)
	{
		leaderObj.SetActive(master);
		if(master)
		{
			otherObj.SetActive(!master);
			kickObj.SetActive(!master);
		}
		else
		{
			kickObj.SetActive(canKick);
			otherObj.SetActive(!canKick);
		}
	}
	
	public void setButtonAddFriendActive(bool canAddFriend)
	{
		addFriend.SetActive(canAddFriend);
	}
	
	public void setKickID(long roleID)
	{
		targetRoleID = roleID;
		kickObj.gameObject.GetComponent<NGUIButtonEvent>().Tag = roleID.ToString();
	}
	
	public void setFriendID(long roleID)
	{
		targetRoleID = roleID;
		addFriend.gameObject.GetComponent<NGUIButtonEvent>().Tag = roleID.ToString();
	}
	
	public void setInviteID(long roleID)
	{
		targetRoleID = roleID;
		canInvite.GetComponent<NGUIButtonEvent>().Tag = roleID.ToString();
	}
	
	public void setEnterRoomActive(bool canEnter)
	{
		canAddObj.SetActive(canEnter);
		cannotAdd.SetActive(!canEnter);
	}
	
	public void setCombatNum(string num)
	{
		combatNum.text = num;
	}
	
	public void setButtonInviteActive(bool can)
	{
		canInvite.SetActive(can);
		hasInvite.SetActive(!can);
	}
	
	public void setDivisionActive(bool active)
	{
		division.SetActive(active);
	}
	/// <summary>
	/// Each reference is null-checked, so a missing one is skipped; labels are hidden, not cleared,
	/// and the next setter shows them again.
	/// </summary>
	public void resetRoleItem()
	{
		if(defaultIcon != null)
		{
			defaultIcon.gameObject.SetActive(true);
		}
		if(vipLevel != null)
		{
			vipLevel.gameObject.SetActive(false);
		}
		if(roleIcon != null)
		{
			roleIcon.gameObject.SetActive(false);
		}
		if(roleLevel != null)
		{
			roleLevel.gameObject.SetActive(false);
		}
		if(roleName != null)
		{
			roleName.gameObject.SetActive(false);
		}
		if(roleServer != null)
		{
			roleServer.gameObject.SetActive(false);
		}
		if(masterObj != null)
		{
			masterObj.SetActive(false);
		}
		if(leaderObj != null)
		{
			leaderObj.SetActive(false);
		}
		if(otherObj != null)
		{
			otherObj.SetActive(true);
		}
		if(kickObj != null)
		{
			kickObj.SetActive(false);
		}
		if(addFriend != null)
		{
			addFriend.SetActive(false);
		}
	}
}
