/*
 * Fills the team invite window's friend, arround and guild tabs with role rows cloned from one
 * template, and marks rows when an invite is sent. Each row's invite button carries the role id as
 * its tag, plus an event name set once on the template, so a click reports which role to invite.
 * Rows start at the grid origin, so sortRoles must run after adding rows.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One row in an invite list. Each setter writes a single widget, and each paired setter keeps
/// exactly one of its two objects active.
/// </summary>
public class TeamInviteRoleItem : MonoBehaviour {

    public UISprite roleIcon;
    public UILabel roleLevel;
    public UILabel roleName;
    public UILabel roleCombat;
    public GameObject canAddObj;
    public GameObject canNotAddObj;
    public GameObject canInviteObj;
    public GameObject hasInviteObj;
    public GameObject division;

    
    public void setRoleIcon(string icon)
	{
        roleIcon.spriteName = icon;
	}
	
	public void setRoleLevel(string level)
	{
        // Adds a Lv. prefix, so 12 becomes Lv.12.
        roleLevel.text = "Lv." + level;
	}
	
	public void setRoleName(string name)
	{
        roleName.text = name;
	}
	
	public void setRoleCombat(string combat)
	{
        roleCombat.text = combat;
	}

    public void setAddActive(bool active)
    {
        canAddObj.SetActive(active);
        canNotAddObj.SetActive(!active);
    }

    public void setInviteActive(bool active)
    {
        canInviteObj.SetActive(active);
        hasInviteObj.SetActive(!active);
    }

    public void setDivisionActive(bool active)
    {
        division.SetActive(active);
    }

    /// <summary>
    /// The tag is the row's only link to its role; hasInviteFriend parses it back to find the row.
    /// </summary>
    public void setInviteID(long roleId)
    {
        canInviteObj.GetComponent<NGUIButtonEvent>().Tag = roleId.ToString();
    }



}


public class TeamMemberInvite : MonoBehaviour {



    public CounterpartTables tables;


	/// <summary>
	/// Tab kinds. The value all is handled only by clearFriendRoles, which clears every list for
	/// it.
	/// </summary>
	public enum roleType
    {
        friend = 0,
        arround,
        guild,
        all
    }
    public GameObject friendObj;
    public GameObject arroundObj;
    public GameObject guildObj;
    public TeamInviteRoleItem roleItem;
    public UIScrollView friendScrollView;
    public UIGrid friendGrid;
    public UIScrollView arroundScrollView;
    public UIGrid arroundGrid;
    public UIScrollView guildScrollView;
    public UIGrid guildGrid;

    private List<TeamInviteRoleItem> friendRoles = new List<TeamInviteRoleItem>();
    private List<TeamInviteRoleItem> arroundRoles = new List<TeamInviteRoleItem>();
    private List<TeamInviteRoleItem> guildRoles = new List<TeamInviteRoleItem>();

    public static TeamMemberInvite Instance = null;
    void Awake()
    {
        Instance = this;
        // The prefab's invite button; a row's tag is its role id.
        roleItem.canInviteObj.GetComponent<NGUIButtonEvent>().EventName = "TeamMemberInvite_inviteRole";
    }
	
	public void setTableActive(int No)
	{
		tables.setTableActive(No);
	}



    /// <summary>
    /// Passes the tab number to the tables first. Values 0 to 2 then show the matching panel and
    /// hide the other two; other values change no panel.
    /// </summary>
    public void chooseTableObj(int No)
    {
		setTableActive(No);
        switch (No)
        {
            case 0:
                friendObj.SetActive(true);
                arroundObj.SetActive(false);
                guildObj.SetActive(false);
                break;
            case 1:
                friendObj.SetActive(false);
                arroundObj.SetActive(true);
                guildObj.SetActive(false);
                break;
            case 2:
                friendObj.SetActive(false);
                arroundObj.SetActive(false);
                guildObj.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The clone is filled in, parented to its tab's grid, bound to that tab's scroll view so
    /// dragging a row scrolls the list, and recorded for later clearing. For all, it is filled and
    /// activated but neither parented nor recorded. Scale and position are set after parenting
    /// because reparenting keeps world values and would change local ones.
    /// </summary>
    public void addRoleItem(int index, long roleID, string roleIcon, string roleNmae, string level, string combat, bool canEnter,bool canInvite ,bool showDivision, roleType type)
    {
        GameObject Obj = UnityEngine.Object.Instantiate(roleItem.gameObject) as GameObject;
        TeamInviteRoleItem item = Obj.GetComponent<TeamInviteRoleItem>();
        item.setInviteID(roleID);
        item.setRoleIcon(roleIcon);
        item.setRoleName(roleNmae);
        item.setRoleLevel(level);
        item.setRoleCombat(combat);
        item.setAddActive(canEnter);
        item.setInviteActive(canInvite);
        item.setDivisionActive(showDivision);
        UIDragScrollView dragScrollView = Obj.GetComponent<UIDragScrollView>();
        switch (type)
        {
            case roleType.friend:
                Obj.transform.parent = friendGrid.transform;
                dragScrollView.scrollView = friendScrollView;
                friendRoles.Add(item);
                break;
            case roleType.arround:
                Obj.transform.parent = arroundGrid.transform;
                dragScrollView.scrollView = arroundScrollView;
                arroundRoles.Add(item);
                break;
            case roleType.guild:
                Obj.transform.parent = guildGrid.transform;
                dragScrollView.scrollView = guildScrollView;
                guildRoles.Add(item);
                break;
            default:
                break;
        }
        Obj.transform.localScale = Vector3.one;
        Obj.transform.localPosition = Vector3.zero;
        Obj.SetActive(true);
        Obj.name = index.ToString();
    }


	
	/// <summary>
	/// Marks the role as invited in every tab where it appears, stopping at the first match in each
	/// tab. Tags are written by setInviteID from a long, so each one parses.
	/// </summary>
	public void hasInviteFriend(long roleID)
	{
		foreach (TeamInviteRoleItem item in friendRoles)
        {
			if(long.Parse(item.canInviteObj.GetComponent<NGUIButtonEvent>().Tag) == roleID)
			{
				item.setInviteActive(false);
				break;
			}
        }
		
		foreach (TeamInviteRoleItem item in arroundRoles)
        {
			if(long.Parse(item.canInviteObj.GetComponent<NGUIButtonEvent>().Tag) == roleID)
			{
				item.setInviteActive(false);
				break;
			}
        }
		
		foreach (TeamInviteRoleItem item in guildRoles)
        {
			if(long.Parse(item.canInviteObj.GetComponent<NGUIButtonEvent>().Tag) == roleID)
			{
				item.setInviteActive(false);
				break;
			}
        }
	}

    /// <summary>
    /// Clears the rows of the tab that type selects, or all three tabs for all.
    /// </summary>
    public void clearFriendRoles(roleType type)
    {
        switch (type)
        {
            case roleType.friend:
                clearList(friendRoles);
                break;
            case roleType.arround:
                clearList(arroundRoles);
                break;
            case roleType.guild:
                clearList(guildRoles);
                break;
            case roleType.all:
                clearList(friendRoles);
                clearList(arroundRoles);
                clearList(guildRoles);
                break;
            default:
                break;
        }

    }


    /// <summary>
    /// Destroy is deferred to the end of the frame, so the objects remain until then, while the
    /// list is emptied at once.
    /// </summary>
    void clearList(List<TeamInviteRoleItem> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            Destroy(list[i].gameObject);
            list[i] = null;
        }

        list.Clear();
    }

    /// <summary>
    /// Setting repositionNow makes each UIGrid lay out its children on its next update.
    /// </summary>
    public void sortRoles()
    {
        friendGrid.repositionNow = true;
        arroundGrid.repositionNow = true;
        guildGrid.repositionNow = true;
    }

}
