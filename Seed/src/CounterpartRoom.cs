/*
 * Drives a room screen: room headings, a wait/match state split between leader and member views,
 * and a fixed set of member slots. It also runs two lists, friends and nearby players, with invite
 * buttons and refresh cooldowns, plus a chat pane. Member slots are reused through clearRoles and
 * addRoomRole. List rows are cloned from the roleItem template, tracked in private lists and
 * destroyed by clearFriends and clearArrounds. Chat lines stack upward, and panelController.top is
 * shifted so the oldest lines move past the clip area.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One tab's pair of objects: active is shown when the tab is selected, and disactive otherwise.
/// </summary>
[System.Serializable]
public class CounterpartTable
{
	public GameObject active;
	public GameObject disactive;
	
}

[System.Serializable]
public class CounterpartTables
{
	public List<CounterpartTable> allTables= new List<CounterpartTable>();

	/// <summary>
	/// An out-of-range index returns without touching any tab. Otherwise only tab No shows its
	/// active object and every other tab shows its disactive one; for example, No 1 of 3 lights
	/// only tab 1.
	/// </summary>
	public void setTableActive(int No)
	{
		if(No >= allTables.Count || No < 0)
		{
			return;
		}
		for(int i = 0;i<allTables.Count;i++)
		{
			if(i == No)
			{
				allTables[i].active.SetActive(true);
				allTables[i].disactive.SetActive(false);
			}
			else
			{
				allTables[i].active.SetActive(false);
				allTables[i].disactive.SetActive(true);
			}
		}
	}
}

public class CounterpartRoom : MonoBehaviour 
{
	public static CounterpartRoom Instance = null;
	
	public UILabel customLevel;
	public UILabel roomNo;
	public UILabel customNo;
	public UILabel titleName;
	public UILabel customName;
	
	public GameObject waitObj;
	public GameObject waitMaster;
	public GameObject waitMember;
	
	public GameObject matchObj;
	public GameObject matchMaster;
	public GameObject matchMember;
	
	public GameObject buttonCancleMatch;
	public UILabel waitAverageTitle;
	public UILabel averageTime;
	public UILabel waitTime;
	
	
	
	
	public CounterpartTables counterpartTables;
	
	public List<CounterpartRoleItem> members = new List<CounterpartRoleItem>();
	public CounterpartRoleItem roleItem;
	
	public UIScrollView friendScrollView;
	public UIGrid friendGrid;
	public UIScrollView arroundScrollView;
	public UIGrid arroundGrid;
	
	
	public GameObject friendRefresh;
	public GameObject friendCannotRefresh;
	public UILabel friendRefreshCD;
	
	public GameObject arroundRefresh;
	public GameObject arroundCannotRefresh;
	public UILabel arroundRefreshCD;
	
	/// <summary>
	/// Rows cloned by addFriendItem and addArroundItem; these lists own them, and the clear methods
	/// destroy them.
	/// </summary>
	private List<CounterpartRoleItem> friendRoles = new List<CounterpartRoleItem>();
	private List<CounterpartRoleItem> arroundRoles = new List<CounterpartRoleItem>();
	
	public GameObject friendObj;
	public GameObject arroundObj;
	
	public GameObject chatObj;
	public GameObject copyMessage;
	public List<ChatMessage> messageList = new List<ChatMessage>();
	public Transform messageTra;
	/// <summary>
	/// Cap on kept chat lines; once the count exceeds it, AddMessage destroys the oldest.
	/// </summary>
	public int messageMax = 30;
	public UIPanel messagePanel;
	public Transform inputTra;
	public UIInput inputLabel;
	public GameObject teamTip;
	public UILabel teamMessageCount;

    public Transform roleTipTran = null;
    public UISprite roleTipeIconSpr = null;
    public UISprite roleTipsVipSpr = null;
    public UILabel roleTipLevelLab = null;
    public UILabel roleTipNameLab = null;

	public UIPanelController panelController;
	
	public GameObject hideObj;
	public GameObject chooseObj;
	public NGUIButtonEvent chooseID;
	
	void Awake()
	{
		Instance = this;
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

    public void setTitleName(string text)
    {
       titleName.text = text;
    }
	
	/// <summary>
	/// The room number is also stored on chooseID's Tag so its button handler receives it.
	/// </summary>
	public void setRoomNo(string text)
	{
		roomNo.text = text;
		chooseID.Tag = text;
	}
	
	public void setChooseActive(bool active)
	{
		chooseObj.SetActive(active);
	}

	public void setHideObjActive(bool active)
	{
		hideObj.SetActive(active);
	}
	
    /// <summary>
    /// Shows either the wait group or the match group, and inside it only the leader or the member
    /// variant. For example, wait=true and master=false leaves only waitObj and waitMember visible.
    /// </summary>
    public void setWaitActive(bool wait,bool master)
    {
		waitObj.SetActive(wait);
		matchObj.SetActive(!wait);
		
		if(master)
		{
			waitMaster.SetActive(wait);
			matchMaster.SetActive(!wait);
			
			waitMember.SetActive(false);
			matchMember.SetActive(false);
		}
		else
		{
			waitMaster.SetActive(false);
			matchMaster.SetActive(false);
			
			waitMember.SetActive(wait);
			matchMember.SetActive(!wait);
		}
    }

	/// <summary>
	/// A null or empty average keeps the previous average text; the wait time is replaced on every
	/// call.
	/// </summary>
	public void setWaitTime(string time,string average = null)
	{
		if(!string.IsNullOrEmpty(average))
		{
			averageTime.text = average;
		}
		waitTime.text = time;
	}
	
	public void setButtonCancleMatchActive(bool active)
	{
		buttonCancleMatch.SetActive(active);
		waitAverageTitle.gameObject.SetActive(active);
		averageTime.gameObject.SetActive(active);
	}
    
	public void clearRoles()
	{
		for(int i = 0,max = members.Count;i<max;i++)
		{
			members[i].resetRoleItem();
		}	
	}
	
    /// <summary>
    /// index must lie within members; the same role ID goes on both the kick and the add-friend
    /// buttons.
    /// </summary>
    public void addRoomRole(int index,long roleID,string roleIcon,string roleNmae,string serverName,string level,int vip,bool master, bool canKick, bool canAddFriend)
    {
		members[index].setKickID(roleID);
		members[index].setFriendID(roleID);
		
        members[index].setRoleIcon(roleIcon);
		members[index].setRoleName(roleNmae);
		members[index].setRoleServer(serverName);
		members[index].setRoleLevel(level);
		members[index].setVipIcon(vip);
		
		members[index].setMasterActive(master);
		members[index].setRoleTag(canKick,master);
		members[index].setButtonAddFriendActive(canAddFriend);
		
    }
    
	
    public void addFriendItem(int index,long roleID,string roleIcon,string roleNmae,string level,int vip,string combat,bool canEnter,bool canInvite,bool showDivision)
    {
        // Each row is a fresh clone of roleItem, parented under friendGrid with unit scale and
        // zero position and named after index. sortFriends later asks the grid to lay the rows
        // out.
        GameObject go = UnityEngine.Object.Instantiate(roleItem.gameObject) as GameObject;
        go.transform.parent = friendGrid.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.SetActive(true);
		go.name = index.ToString();
		
        CounterpartRoleItem role = go.GetComponent<CounterpartRoleItem>();
		
		role.setInviteID(roleID);
		
        role.setRoleIcon(roleIcon);
		role.setRoleName(roleNmae);
		role.setRoleLevel(level);
		role.setVipIcon(vip);
		role.setCombatNum(combat);
		role.setEnterRoomActive(canEnter);
		role.setButtonInviteActive(canInvite);
		role.setDivisionActive(showDivision);
		
		friendRoles.Add(role);
    }
    
	
    public void addArroundItem(int index,long roleID,string roleIcon,string roleNmae,string level,int vip,string combat,bool canEnter,bool canInvite,bool showDivision)
    {
        // Built the same way as in addFriendItem, but the row goes under arroundGrid and into
        // arroundRoles.
        GameObject go = UnityEngine.Object.Instantiate(roleItem.gameObject) as GameObject;
        go.transform.parent = arroundGrid.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.SetActive(true);
		go.name = index.ToString();
		
        CounterpartRoleItem role = go.GetComponent<CounterpartRoleItem>();
		role.setInviteID(roleID);
		
        role.setRoleIcon(roleIcon);
		role.setRoleName(roleNmae);
		role.setRoleLevel(level);
		role.setVipIcon(vip);
		role.setCombatNum(combat);
		role.setEnterRoomActive(canEnter);
		role.setButtonInviteActive(canInvite);
		role.setDivisionActive(showDivision);
		
		arroundRoles.Add(role);
    }
	
	public void setFriendRefreshActive(bool active)
	{
		friendRefresh.SetActive(active);
		friendCannotRefresh.SetActive(!active);
	}
	
	public void setFriendRefreshCD(string cd)
	{
		friendRefreshCD.text = cd+" s";
	}
	
    public void setArroundRefreshActive(bool active)
	{
		arroundRefresh.SetActive(active);
		arroundCannotRefresh.SetActive(!active);
	}
	
	public void setArroundRefreshCD(string cd)
	{
		arroundRefreshCD.text = cd+" s";
	}
	
	/// <summary>
	/// Destroys every cloned friend row and empties the list. Unity's Destroy takes effect at the
	/// end of the frame, so the objects linger until then.
	/// </summary>
	public void clearFriends()
	{
		for(int i= 0;i<friendRoles.Count;i++)
		{
			UnityEngine.Object.Destroy(friendRoles[i].gameObject);
			friendRoles[i] = null;
		}
		friendRoles.Clear();
	}
	
	public void clearArrounds()
	{
		for(int i= 0;i<arroundRoles.Count;i++)
		{
			UnityEngine.Object.Destroy(arroundRoles[i].gameObject);
			arroundRoles[i] = null;
		}
		arroundRoles.Clear();
	}
	
	/// <summary>
	/// Matches rows by parsing the invite button's Tag, written by setInviteID, back to a long. In
	/// each list, only the first matching row switches to the invited state. Both the friend list
	/// and the nearby list are searched.
	/// </summary>
	public void hasInviteFriend(long roleID)
	{
		foreach(CounterpartRoleItem item in friendRoles)
		{
			long id = long.Parse(item.canInvite.GetComponent<NGUIButtonEvent>().Tag);
			
			if(id == roleID)
			{
				item.setButtonInviteActive(false);
				break;
			}
		}	
		
		foreach(CounterpartRoleItem item in arroundRoles)
		{
			long id = long.Parse(item.canInvite.GetComponent<NGUIButtonEvent>().Tag);
			
			if(id == roleID)
			{
				item.setButtonInviteActive(false);
				break;
			}
		}	
	}
	
	/// <summary>
	/// Unlike hasInviteFriend, this searches only the nearby list.
	/// </summary>
	public void hasInviteArround(long roleID)
	{
		foreach(CounterpartRoleItem item in arroundRoles)
		{
			long id = long.Parse(item.canInvite.GetComponent<NGUIButtonEvent>().Tag);
			
			if(id == roleID)
			{
				item.setButtonInviteActive(false);
				break;
			}
		}	
	}
	
	public string getInputValue()
	{
		return inputLabel.value;
	}
	
	public void setFriendObjActive(bool active)
	{
		friendObj.SetActive(active);
	}
	
	public void setArroundObjActive(bool active)
	{
		arroundObj.SetActive(active);
	}
	
	public void setChatObjActive(bool active)
	{
		chatObj.SetActive(active);
	}
	
	public void sortFriends()
	{
		friendGrid.repositionNow = true;
	}
	
	public void sortArrounds()
	{
		arroundGrid.repositionNow = true;
	}
	
	/// <summary>
	/// The new message sits at its own height above the origin, and every existing message is
	/// pushed up by that height plus 10, so the newest sits at the bottom. For example, a 20-unit
	/// message lifts older ones by 30.
	/// </summary>
	public void AddMessage(Chat.MessageUI info)
	{
		GameObject go = UnityEngine.Object.Instantiate(copyMessage) as GameObject;
        go.transform.parent = messageTra;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
		
        ChatMessage msg = go.GetComponent<ChatMessage>();
		msg.SetInfo(info.typeName,info.vipName,info.message);
		msg.AddEvent(info.eventList);
	    go.transform.localPosition = new Vector3(0,0 + msg.height,0);
	    int offset = msg.height + 10;
		for( int i = 0; i < messageList.Count; i++ )
		{
            messageList[i].transform.localPosition += new Vector3(0f, offset,0f);
		}
		messageList.Add(msg);
		
		// Only one message is dropped per call, so the list stays at messageMax once full.
		if(messageList.Count > messageMax)
		{
			UnityEngine.Object.Destroy(messageList[0].gameObject);
			messageList.Remove(messageList[0]);
		}
		
		// clipOffset is how far the oldest, highest message sits above the clip height minus both
		// soft edges. A positive value sets top to its negative, otherwise top is 0. For example,
		// oldest y 500, clip height 400 and softness 5 give 500 - 390 = 110, so top is -110.
		int clipOffset = (int)messageList[0].transform.localPosition.y - (int)(messagePanel.clipRange.w - 2.0f * messagePanel.clipSoftness.y);
		if(clipOffset > 0)
		{
			panelController.top = - clipOffset;
		}else
		{
			panelController.top = 0;
		}
	}
	
	/// <summary>
	/// Rebuilds the pane from list after destroying every current message; unlike AddMessage, it
	/// does not cap the count at messageMax.
	/// </summary>
	public void SetMessage(List<Chat.MessageUI> list,int selectType,bool canInput )
	{
		for(int i = 0;i<messageList.Count;i++)
		{
			UnityEngine.Object.Destroy(messageList[i].gameObject);
		}
		messageList.Clear ();
		
		for(int i = 0 ;i<list.Count;i++)
		{
			GameObject go = UnityEngine.Object.Instantiate(copyMessage) as GameObject;
	        go.transform.parent = messageTra;
	        go.transform.localScale = Vector3.one;
	        go.transform.localPosition = Vector3.zero;
	        go.SetActive(true);
			
	        ChatMessage msg = go.GetComponent<ChatMessage>();
			msg.SetInfo(list[i].typeName,list[i].vipName,list[i].message);
			msg.AddEvent(list[i].eventList);
			messageList.Add (msg);
		}
		
		int offset =0;
		panelController.top = 0;	
		if(messageList.Count > 0)
		{
			// Working from the newest (last) message back, each one is raised by its own height
			// plus all newer heights, with 10 per gap. For example, with heights 20 and then 30
			// (newest), the newest sits at 30 and the older one at 30+10+20 = 60.
			for(int i = messageList.Count - 1;i>=0;i--)
			{
				offset += messageList[i].height;
				messageList[i].transform.localPosition += new Vector3(0f, offset,0f);
				offset += 10;
			}
			
			// Same scroll rule as AddMessage, but with a fixed 390 in place of the panel-derived
			// visible height.
			offset = (int)messageList[0].transform.localPosition.y - (int)(390);
			if(offset > 0)
			{
				panelController.top = -offset;
			}else
			{
				panelController.top = 0;
			}
		}
		// The scrolled content is returned to its origin after the rebuild.
		panelController.trans.localPosition = Vector3.zero;
	}

    public void ShowRoleTip(string roleIcon, string roleName, string roleVipIcon, int roleLevel)
    {
        roleTipTran.localScale = Vector3.one;
        roleTipeIconSpr.spriteName = roleIcon;
        roleTipNameLab.text = roleName;
        roleTipsVipSpr.spriteName = roleVipIcon;
        roleTipLevelLab.text = roleLevel.ToString();
    }
	
	/// <summary>
	/// A count of zero or less hides the badge instead of showing 0.
	/// </summary>
	public void setTeamMessageCount(int count)
	{
		if(count <= 0)
		{
			teamTip.SetActive(false);
		}
		else
		{
			teamTip.SetActive(true);
			teamMessageCount.text = count.ToString();
		}
	}
}
