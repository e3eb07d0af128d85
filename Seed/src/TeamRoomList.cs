/*
 * Room browser. Awake fits the panel to the screen width. addRoomItem clones the TeamRoomItem
 * template under the scroll controller and registers the clone in rooms. resetRoomItem rewrites an
 * existing entry by index, and clearRooms destroys all entries. The paging arrows and the
 * "page/total" label follow currentPage and totalPage.
 */
using UnityEngine;
using System.Collections.Generic;
using Seed;

public class TeamRoomList : MonoBehaviour
{
	/// <summary>
	/// Reference screen width that the layout is scaled against.
	/// </summary>
	private const float width = 1366f;
	public Transform Model;
	public UILabel title;
	public UILabel roleLevel;
	public UILabel roleName;
	public GameObject chooseEffect;
	public TeamRoomItem roomItem;
	public ScrollViewController controller;
	public Transform parent;
	/// <summary>
	/// Static, so the page number is shared by all instances and kept when this view is recreated.
	/// </summary>
	public static int currentPage = 1;
	public GameObject leftArrow;
	public GameObject rightArrow;
	public UILabel roomNum;
	
	public static TeamRoomList Instance;

	private int totalPage;
	public List<TeamRoomItem> rooms = new List<TeamRoomItem>();

	void Awake()
	{
		Instance = this;
		// For example, a 683-pixel-wide screen with CameraSize 1 gives a scale of 0.5. The scale
		// is capped at 1, so the panel never grows past its design size.
		float tempScale = Screen.width/width;
		float currentScale = tempScale * App.game.guiMgr.CameraSize;
		if(currentScale > 1)
			currentScale = 1;
		parent.localScale = new Vector3(currentScale,currentScale,currentScale);
		// The prefab's join button; a room's tag says which.
		roomItem.buttonAdd.GetComponent<NGUIButtonEvent>().EventName = "TeamRoomList_enterRoom";
	}

	public void setTitle(string text)
	{
		title.text = text;
	}
	
	public void setRoleLevel(string level)
	{
		roleLevel.text = "Lv." + level;
	}
	
	public void setRoleName(string name)
	{
		roleName.text = name;
	}
	
	public void setChooseEffectActive(bool active)
	{
		chooseEffect.SetActive(active);
	}
	
	public void addRoomItem(long roomID,  string roleIcon, string roleName, string roleLevel, int currentMemberCount, int maxMemberCount, bool canAdd)
	{
		GameObject clone = GameObject.Instantiate(roomItem.gameObject) as GameObject;
		clone.transform.parent = controller.transform;
		clone.transform.localScale = Vector3.one;
		clone.transform.localPosition = Vector3.zero;
		clone.SetActive(true);
		TeamRoomItem item = clone.GetComponent<TeamRoomItem>();
		item.roomID = roomID;
		item.setRoleIcon(roleIcon);
		item.setRoleLevel(roleLevel);
		item.setRoleName(roleName);
		item.setButtonAddActive(canAdd);
		item.setProgressLabel(currentMemberCount,maxMemberCount);
		item.buttonAdd.GetComponent<NGUIButtonEvent>().Tag = roomID.ToString();
		controller.addItem(clone.transform, false);
		rooms.Add(item);
		// Runs the shared fill path on the new last index with active set to true, so the new
		// entry ends up visible.
		resetRoomItem(rooms.Count - 1, roomID, roleIcon, roleName, roleLevel, currentMemberCount, maxMemberCount, canAdd, true);
	}
	
	public void clearRooms()
	{
		for(int i=0; i<rooms.Count; i++)
		{
			GameObject.Destroy(rooms[i].gameObject);
			// Entries are destroyed here first, and then the controller clears its own list so
			// both end up empty.
			rooms[i] = null; 
		}
		rooms.Clear();
		controller.clearItems();
	}
	
	public void setRoomNum(int total)
	{
		totalPage = total;
		updateArrow();
	}
	
	public void pageNext()
	{
		// currentPage is not bounded here; updateArrow only decides which arrows show.
		currentPage++;
		updateArrow();
	}
	
	public void pageFront()
	{
		currentPage--;
		updateArrow();
	}
	
	void updateArrow()
	{
		// For example, page 1 of 3 hides the left arrow, shows the right one and reads "1/3".
		leftArrow.SetActive(currentPage>1?true:false);
		rightArrow.SetActive(currentPage<totalPage?true:false);
		roomNum.text = currentPage + "/" + totalPage;
		// Every page change resets the scroll view's clip position.
		controller.ResetClippingPosition();
	}
	
	public void resetRoomItem(int index, long roomID,  string roleIcon, string roleName, string roleLevel, int currentMemberCount, int maxMemberCount, bool canAdd, bool active)
	{
		// index must be a valid position in rooms, because this path reuses existing entries
		// instead of cloning new ones.
		TeamRoomItem item = rooms[index];
		item.roomID = roomID;
		item.setRoleIcon(roleIcon);
		item.setRoleLevel(roleLevel);
		item.setRoleName(roleName);
		item.setButtonAddActive(canAdd);
		item.setProgressLabel(currentMemberCount,maxMemberCount);
		item.buttonAdd.GetComponent<NGUIButtonEvent>().Tag = roomID.ToString();
		item.gameObject.SetActive(active);
	}
}
