/*
 * Drives the room list screen: headings, match/create/cancel buttons, wait timers, a refresh
 * button with cooldown, a switch-title drop-down in a SpringList, scrolling room entries and a
 * keypad for a room number. addRoleItemOfRoom fills member slots on the room most recently added
 * by addRoomItem, so a room's role calls must follow it. Typed digits live in the roomID array,
 * where -1 marks an empty position. setFinalNumber joins the digits into the label and the join
 * button's Tag.
 */
using UnityEngine;
using System.Collections.Generic;

public class CounterpartRoomList : MonoBehaviour 
{
	/// <summary>
	/// SpringList layer that holds the switch-title items.
	/// </summary>
	private const int layer = 0;
	/// <summary>
	/// Maximum number of digits in a typed room number.
	/// </summary>
	private const int IDLenth = 9;
	public static CounterpartRoomList Instance = null;
	
	
	public UILabel titleNo;
	public UILabel titleName;
	public UILabel customName;
	public UISprite titleIcon;
	
	public GameObject buttonMatch;
	public GameObject buttonCreateRoom;
	public GameObject buttonCancleMatch;
	
	public GameObject buttonInput;
	
	public GameObject timeObj; 
	public UILabel averageTime;
	public UILabel waitTime;
	
	public UILabel roomNumber;
	public GameObject buttonRefresh;
	public GameObject buttonCannotRefresh;
	public UILabel refreshCD;
	public GameObject numberObj;
	public NGUIButtonEvent buttonJoin;
	
	public GameObject switchObj;
    public GameObject switchBG;
    public UILabel switchTitle;
	
	public GameObject upArrow;
	public GameObject downArrow;
	public SpringList springList;
	
	
	public UIGrid grid;
	public ScrollViewController controller;
	public UILabel switchItem;
	public CounterpartRoomItem roomItem;
	/// <summary>
	/// Room most recently created by addRoomItem; addRoleItemOfRoom writes into it.
	/// </summary>
	private CounterpartRoomItem tempRoom;
	/// <summary>
	/// Remembers the refresh state so setNumberActive can bring back the right button when the
	/// keypad closes.
	/// </summary>
	private bool refreshActive = true;
	
	private int[] roomID = new int[IDLenth];	
	public string title;
	
	public List<CounterpartRoomItem> rooms = new List<CounterpartRoomItem>();
	
	private List<UILabel> switchTitles = new List<UILabel>();
	void Awake()
	{
		Instance = this;
		// All digits start as -1, so the keypad begins empty.
		InitRoomID();
	}
	
	void Start()
	{
		InitSwitchTitle();
	}
	
	
    public void setTitleNo(string text)
    {
       titleNo.text = text;
    }

    public void setTitleName(string text)
    {
        titleName.text = text;
    }

    public void setCustomName(string text)
    {
       customName.text = text;
    }
	
	public void setTitleIcon(string icon)
    {
       titleIcon.spriteName = icon;
    }
	
	public void setButtonMatchActive(bool active)
	{
		buttonMatch.SetActive(active);
		buttonCreateRoom.SetActive(active);
		
		buttonCancleMatch.SetActive(!active);
	}
	
	public void setButtonInputActive(bool active)
	{
		buttonInput.SetActive(active);
		timeObj.SetActive(!active);
	}
	
	public void setWaitTime(string time,string average = null)
	{
		if(!string.IsNullOrEmpty(average))
		{
			averageTime.text = average;
		}
		waitTime.text = time;
	}
	
	public void setButtonRefreshActive(bool active)
	{
		refreshActive = active;
		buttonRefresh.SetActive(active);
		buttonCannotRefresh.SetActive(!active);
		
	}
	
	public void setRefreshCD(string cd)
	{
		refreshCD.text = cd + " s";
	}
	
	public void setNumberActive(bool active)
	{
		// While the keypad is open, both refresh buttons are hidden; when it closes, refreshActive
		// picks which one returns.
		buttonRefresh.SetActive(!active && refreshActive);
		buttonCannotRefresh.SetActive(!active && !refreshActive);
        switchObj.SetActive(!active);
        controller.gameObject.SetActive(!active);

        numberObj.SetActive(active);
	}
	
	public void setSwitchActive(bool active)
	{
		downArrow.SetActive(!active);
		upArrow.SetActive(active);
		
		switchBG.SetActive(active);
		
		springList.setLayerItemsActive(layer,active);
	}
	
	/// <summary>
	/// A negative No shows the default title. Otherwise No indexes switchTitles in addSwithItem
	/// order and must be below the count added.
	/// </summary>
	public void setSwitchTitle(int No)
	{
		if(No >= 0)
		{
			switchTitle.text = switchTitles[No].text;
		}
		else
		{
			switchTitle.text = title;
		}
	}
	
	/// <summary>
	/// Clones the switchItem label, stores titleNo in its button Tag and registers it at that index
	/// on the switch layer.
	/// </summary>
	public void addSwithItem(string name,int titleNo)
	{
		GameObject go = UnityEngine.Object.Instantiate(switchItem.gameObject) as GameObject;
		go.GetComponent<UILabel>().text = name;
		go.GetComponent<NGUIButtonEvent>().Tag = titleNo.ToString();
		springList.addChildWithIndexAndLayer(go.transform,titleNo,layer);
		switchTitles.Add(go.GetComponent<UILabel>());
	}
	
	public void addRoomItem(int roomID,
							string customNo,
							string customName,
							string customLevel,
							string leftIcon,
							string leftNum,
							bool leftChip,
							string lb,
							string lr,
							string middleIcon,
							string middleNum,
							bool middleChip,
							string mb,
							string mr,							
							string rightIcon,
							string rightNum,
							bool rightChip,
							string rb,
							string rr,
							bool through,
							bool canAdd
								)
	{
        GameObject go = UnityEngine.Object.Instantiate(roomItem.gameObject) as GameObject;
        go.transform.parent = controller.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.SetActive(true);
		
		
        CounterpartRoomItem room = go.GetComponent<CounterpartRoomItem>();
		room.roomID = roomID;
		room.setCustomNo(customNo);
		room.setCustomName(customName);
		room.setCustomLevel(customLevel);
		room.setAllReward(leftIcon,leftNum,leftChip,lb,lr,middleIcon,middleNum,middleChip,mb,mr,rightIcon,rightNum,rightChip,rb,rr);
		room.setOverObjActive(through);
		room.setButtonActive(canAdd);
		
		
		// The room ID goes on the join button's Tag so its handler knows which room was picked.
		room.buttonAdd.GetComponent<NGUIButtonEvent>().Tag = roomID.ToString();
		
        controller.addItem(go.transform, false);
		tempRoom = room;
		
		rooms.Add(room);
	}
	
	public void addRoleItemOfRoom(int index,string icon,string level,int vip,bool master)
	{
		tempRoom.addRoomRole(index,icon,level,vip,master);
	}
	
	public void addNumber(int num)
	{
		// Fills the first empty position; when all IDLenth positions are full, the digit is
		// dropped.
		for(int i = 0;i<IDLenth;i++)
		{
			if(roomID[i] < 0)
			{
				roomID[i] = num;
				break;
			}
		}
		setFinalNumber();
	}

	public void minusNumber()
	{
		// Clears the last filled position like a backspace; with nothing entered, it changes
		// nothing.
		for(int i = IDLenth - 1;i>=0;i--)
		{
			if(roomID[i] >= 0)
			{
				roomID[i] = -1;
				break;
			}
		}	
		setFinalNumber();
	}
	
	public void InitRoomID()
	{
		for(int i = 0;i<IDLenth;i++)
		{
			roomID[i] = -1;
		}
	}
	
	public void InitSwitchTitle()
	{
		// A preset title is kept; otherwise the label's text at Start becomes the default.
		if(string.IsNullOrEmpty(title))
		{
			title = switchTitle.text;
		}
	}
	
	public void clearRooms()
	{
		for(int i = 0;i<rooms.Count;i++)
		{
			UnityEngine.Object.Destroy(rooms[i].gameObject);
			rooms [i] =null;
		}
		rooms.Clear();
		controller.clearItems();
	}
	
	private void setFinalNumber()
	{
		// Stays null when no digits are entered, giving a null label and Tag. For example, digits
		// 4, 0, 7 followed by -1s give "407".
		string number = null;
		foreach(int i in roomID)
		{
			if(i >= 0)
			{
				number += i.ToString();
			}
		}
		
		roomNumber.text = number;
		buttonJoin.Tag = number;
	}
}
