/*
 * Runs the room list screen. Awake publishes the static Instance, scales the layout root and sets
 * the join event name on the template so every clone inherits it. addRoomItem clones the template
 * into the scroll controller and fills it through resetRoomItem, and clearRooms destroys all
 * clones and resets the count and page. currentPage and totalPage drive the arrows and the page
 * label.
 */
using UnityEngine;
using System.Collections.Generic;

public class SinglePVERoomList : MonoBehaviour 
{
	public static SinglePVERoomList Instance = null;
	public Transform Model;
	public UILabel title;
	public UILabel roleLevel;
	public UILabel roleName;
	public GameObject chooseEffect;
	public TeamRoomItem roomItem;
	public ScrollViewController controller;
	public Transform parent;
	public GameObject leftArrow;
	public GameObject rightArrow;
	public UILabel roomNum;
	
	private const float width = 1366f;
	public List<TeamRoomItem> rooms = new List<TeamRoomItem>();
	
	private int currentPage = 1;
	private int roomCount = 0;
	private int totalPage = 0;
	void Awake()
	{
		Instance = this;
		var scale = Screen.width/width;
		var newScale = scale * Seed.App.game.guiMgr.CameraSize;
		if(newScale>1f)
			newScale = 1f;
		
		parent.localScale = new Vector3(newScale,newScale,newScale);
		// The prefab's join button; a room's tag says which.
		roomItem.buttonAdd.GetComponent<NGUIButtonEvent>().EventName = "SinglePVERoomList_enterRoom";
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
	
	public void addRoomItem(long roomID, string roleIcon, string roleName,string roleLevel, int currentMemberCount, int maxMemberCount,bool canAdd, bool active)
	{
		GameObject obj = Instantiate(roomItem.gameObject) as GameObject;
		obj.transform.parent = controller.transform;
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = Vector3.zero;
		controller.addItem(obj.transform,false);
		TeamRoomItem item = obj.GetComponent<TeamRoomItem>();
		rooms.Add(item);
		// rooms and roomCount grow together and clearRooms resets both, so roomCount is the new
		// item's index: the first add after a clear fills rooms[0].
		resetRoomItem(roomCount,roomID,roleIcon,roleName,roleLevel,currentMemberCount,maxMemberCount,canAdd,active);
		roomCount++;
	}
	
	public void clearRooms()
	{
		for(int i=0;i<rooms.Count;i++)
		{
			Destroy(rooms[i].gameObject);
			rooms[i] = null;
		}
		rooms.Clear();
		controller.clearItems();
		roomCount = 0;
		currentPage = 1;
	}
	
	/// <summary>
	/// Takes the total number of pages, not rooms, and redraws the paging controls.
	/// </summary>
	public void setRoomNum(int total)
	{
		totalPage = total;
		updateArrow();
	}
	
	/// <summary>
	/// Neither paging method clamps currentPage; updateArrow hides the arrow at each end.
	/// </summary>
	public void pageNext()
	{
		currentPage += 1;
		updateArrow();
	}
	
	public void pageFront()
	{
		currentPage -= 1;
		updateArrow();
	}
	
	void updateArrow()
	{
		// With currentPage 1 and totalPage 3 the left arrow hides, the right one shows and the
		// label reads 1/3.
		leftArrow.SetActive(currentPage>1?true:false);
		rightArrow.SetActive(currentPage<totalPage?true:false);
		roomNum.text = currentPage + "/" + totalPage;
		controller.ResetClippingPosition();
	}
	
	public void resetRoomItem(int index,long roomID, string roleIcon, string roleName,string roleLevel, int currentMemberCount, int maxMemberCount,bool canAdd, bool active)
	{
		TeamRoomItem item = rooms[index];
		item.roomID = roomID;
		item.setRoleIcon(roleIcon);
		item.setRoleLevel(roleLevel);
		item.setRoleName(roleName);
		item.setButtonAddActive(canAdd);
		item.setProgressLabel(currentMemberCount,maxMemberCount);
		// The join button's tag carries the room id to the enterRoom event.
		item.buttonAdd.GetComponent<NGUIButtonEvent>().Tag = roomID.ToString();
		item.gameObject.SetActive(active);
	}
}
