/*
 * One role slot in a team view. The setters fill the icon, level, name and combat fields and hide
 * each one when given a null or empty string. resetRole returns the slot to its empty look, and
 * hasSetInfo records whether a real icon is shown.
 */
using UnityEngine;

public class TeamRoleItem : MonoBehaviour
{
	public long roleID;
	public GameObject defaultIcon;
	public UISprite roleIcon;
	public GameObject masterObj;
	public GameObject readyObj;
	public UILabel roleLevel;
	public UILabel roleName;
	public UILabel roleCombat;	
	public bool hasSetInfo = false;
	
	public void setRoleID(long roleId)
	{
		roleID = roleId;
		if(roleIcon!=null)
		{
			// The role id goes into the icon button's tag so a click handler can tell which role
			// was pressed.
			NGUIButtonEvent buttonEvent = roleIcon.gameObject.GetComponent<NGUIButtonEvent>();
			if(buttonEvent!=null)
			{
				buttonEvent.Tag = roleId.ToString();
			}
		}
	}
	
	public void setRoleIcon(string icon)
	{
		if(string.IsNullOrEmpty(icon))
		{
			// An empty icon shows the placeholder, hides the role icon and clears hasSetInfo.
			if(defaultIcon!=null)
				defaultIcon.SetActive(true);
			roleIcon.gameObject.SetActive(false);
			hasSetInfo = false;
		}
		else
		{
			if(defaultIcon!=null)
				defaultIcon.gameObject.SetActive(false);
			hasSetInfo = true;
			roleIcon.spriteName = icon;
			roleIcon.gameObject.SetActive(true);
		}
	}
	
	public void setRoleLevel(string level)
	{
		if(string.IsNullOrEmpty(level))
		{
			roleLevel.gameObject.SetActive(false);
		}
		else
		{
			roleLevel.gameObject.SetActive(true);
			// For example, "12" is shown as "Lv.12".
			roleLevel.text = "Lv." + level;
		}
	}
	
	public void setRoleName(string name)
	{
		if(string.IsNullOrEmpty(name))
		{
			roleName.gameObject.SetActive(false);
		}
		else
		{
			roleName.gameObject.SetActive(true);
			roleName.text = name;
		}
	}
	
	public void setRoleCombat(string combat)
	{
		if(string.IsNullOrEmpty(combat))
		{
			roleCombat.gameObject.SetActive(false);
		}
		else
		{
			roleCombat.gameObject.SetActive(true);
			roleCombat.text = combat;
		}
	}
	
	public void setMasterActive(bool active)
	{
		masterObj.SetActive(active);
	}
	
	public void setReadyActive(bool active)
	{
		readyObj.SetActive(active);
	}
	
	public void resetRole()
	{
		// Id 0 is the reset value. Each later step checks for null because those setters use their
		// target without checking it.
		setRoleID(0);
		if(roleIcon!=null)
		{
			setRoleIcon(string.Empty);
		}
		if(roleName!=null)
		{
			setRoleName(string.Empty);
		}
		if(roleLevel!=null)
		{
			setRoleLevel(string.Empty);
		}
		if(roleCombat!=null)
		{
			setRoleCombat(string.Empty);
		}
		if(masterObj!=null)
		{
			setMasterActive(false);
		}
		if(readyObj!=null)
		{
			setReadyActive(false);
		}
	}
	
}
