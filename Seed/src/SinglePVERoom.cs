/*
 * Drives a team room screen. Awake publishes the static Instance and scales the layout roots to
 * the screen, and Start stretches both backgrounds and hooks the scroll bar check. The roles list
 * is a fixed set of slots: addRole fills the first empty one, refreshRole and roleLeave address
 * one by index, and clickRole attaches the tips panel to a filled slot. Chat lines are cloned from
 * a template into the grid, and the strength label and bar are set together.
 */
using UnityEngine;
using System.Collections.Generic;

public class SinglePVERoom : MonoBehaviour
{
	public static SinglePVERoom Instance = null;
	public TeamMessageItem messageItem;
	public UIScrollView scrollView;
	public MyGrid grid;
	public UISprite strengthBar;
	public PercentToVal strengthVal;
	public UILabel strengthProgress;
	public UILabel roomNo;
	public GameObject masterObj;
	public GameObject memberObj;
	public GameObject buttonStart;
	public GameObject buttonCantStart;
	public GameObject buttonReady;
	public GameObject buttonCancleReady;
	public GameObject roleTips;
	public NGUIButtonEvent buttonAdd;
	public NGUIButtonEvent buttonKick;
	public NGUIButtonEvent buttonMove;
	public BoxCollider barBg;
	public BoxCollider barIcon;
	public UIScrollBar messageBar;
	public GameObject bgTexture;
	public GameObject bgTextureCustom;
	
	public List<Transform> parent = new List<Transform>();
	private const float width = 1366f;
	public List<TeamRoleItem> roles = new List<TeamRoleItem>();
	public int messageOffset = 17;
	
	void Awake()
	{
		Instance = this;	
		// Screen.width is an int but width is a float, so this is float division: a 1024-pixel
		// screen with CameraSize 1 gives about 0.75, and the cap at 1 stops the layout from
		// scaling up.
		var scale = Screen.width/width;
		var newScale = scale * Seed.App.game.guiMgr.CameraSize;
		if(newScale>1f)
			newScale = 1f;
		foreach(Transform item in parent)
		{
			item.localScale = new Vector3(newScale,newScale,newScale);
		}
	}
	
	void Start()
	{
		UITexture bg = bgTexture.GetComponent<UITexture>();
		UITexture bgCustom = bgTextureCustom.GetComponent<UITexture>();
		if(bg != null)
		{
			bg.width = Screen.width;
			bg.height = Screen.height;
		}
		
		if(bgCustom != null)
		{
			bgCustom.width = Screen.width;
			bgCustom.height = Screen.height;
		}
		// The scroll view calls checkBarDrag each time it updates its scroll bars.
		scrollView.onUpdateScrollbars = this.checkBarDrag;
	}
	
	public void setRoomNo(string no)
	{
		roomNo.text = no;
	}
	
	public void setSelfMaster(bool master)
	{
		masterObj.SetActive (master);
		memberObj.SetActive (!master);
	}
	
	public void setButtonStartActive(bool active)
	{
		buttonStart.SetActive (active);
		buttonCantStart.SetActive (!active);
	}

	public void setButtonReadyActive(bool active)
	{
		buttonReady.SetActive (active);
	}
	
	public void clickRole(int index)
	{
		if(index >= 0 && index < roles.Count)
		{
			// Empty slots show no tips; for a filled slot all three action buttons are tagged with
			// that role's id.
			if(!roles[index].hasSetInfo)
				return;
			roleTips.transform.parent = roles[index].transform;
			roleTips.transform.localPosition = Vector3.zero;
			roleTips.transform.localScale = Vector3.one;
			roleTips.SetActive(true);
			buttonAdd.Tag = roles[index].roleID.ToString();
			buttonKick.Tag = roles[index].roleID.ToString();
			buttonMove.Tag = roles[index].roleID.ToString();
		}
	}
	
	public void closeToleTips()
	{
		roleTips.SetActive(false);
	}
	
	/// <summary>
	/// Used only to name message clones; it keeps counting up and is never reset.
	/// </summary>
	int messageIndex = 0;
	public void createMessage(string name, string message)
	{
		GameObject obj = Instantiate(messageItem.gameObject) as GameObject;
		obj.SetActive(true);
		obj.name = messageIndex.ToString();
		messageIndex++;
		TeamMessageItem item = obj.GetComponent<TeamMessageItem>();
		item.setName(name);
		item.setMessage(message);
		// The grid receives a negative height, so a 40-pixel message with the default offset of 17
		// passes -57.
		int height = item.getMessageHeight() + messageOffset;
		grid.addItemWithWidthAndHeight(item.transform,0,-height);
		grid.ResetTeamMessagePosition();
		setMessageBarValue(0);		
	}
	
	public void setMessageBarValue(int value)
	{
		messageBar.value = value;
	}
	
	void checkBarDrag()
	{
		// A bar size of 0.98 or more means the content nearly fits, so the bar's colliders are
		// disabled to stop dragging.
		var enable = messageBar.barSize >= 0.98f ? false:true;
		barBg.enabled = enable;
		barIcon.enabled = enable;
	}
	
	public void removeMessage(int index)
	{
		if(index >= 0)
		{
			// Indexes the grid's children as getAllChildren(true) returns them; an out-of-range
			// index is ignored.
			List<Transform> childs = grid.getAllChildren(true);
			if(index < childs.Count)
			{
				Destroy(childs[index].gameObject);
			}
		}
	}
	
	void setProgressBarValue(int current, int max)
	{
		// Float division: 30 of 60 gives 0.5, which strengthVal maps to a width truncated to int.
		// A max of 0 with nonzero current gives infinity, capped to 1; current 0 hides the bar, so
		// 0/0 never reaches GetVal.
		float percent = (float)current/(float)max;
		if(percent>1.0f)
			percent = 1.0f;
		if(current == 0)
		{
			strengthBar.enabled = false;
		}
		else
		{
			strengthBar.enabled = true;
			int width =  (int)strengthVal.GetVal (percent);
			strengthBar.width = width;
		}
	}
	
	public void setProgressLabel(int original,int max)
	{
		strengthProgress.text = original.ToString()+"/"+max.ToString();
		setProgressBarValue(original,max);
	}
	
	public void addRole(long roleId, string icon, string name, string level,string combat, bool master, bool ready)
	{
		foreach(TeamRoleItem item in roles)
		{
			// Fills the first empty slot; if every slot is filled the call does nothing.
			if(!item.hasSetInfo)
			{
				item.setRoleID(roleId);
				item.setRoleIcon(icon);
				item.setRoleName(name);
				item.setRoleLevel(level);
				item.setRoleCombat(combat);
				item.setMasterActive(master);
				item.setReadyActive(ready);
				break;
			}
		}
	}
	
	public void refreshRole(int index, long roleId, string icon, string name, string level,string combat, bool master, bool ready)
	{
		if(index >= 0 && index < roles.Count)
		{
			roles[index].setRoleID(roleId);
			roles[index].setRoleIcon(icon);
			roles[index].setRoleName(name);
			roles[index].setRoleLevel(level);
			roles[index].setRoleCombat(combat);
			roles[index].setMasterActive(master);
			roles[index].setReadyActive(ready);
		}
	}
	
	public void roleLeave(int index)
	{
		if(index >= 0 && index < roles.Count)
		{
			roles[index].resetRole();
		}
	}
	
	public void clearRole()
	{
		foreach(TeamRoleItem item in roles)
		{
			item.resetRole();
		}
	}
	
	public int getRoomRoleCount()
	{
		int count = 0;
		foreach(TeamRoleItem item in roles)
		{
			if(item.hasSetInfo)
			{
				count++;
			}
		}
		return count;
	}
}
