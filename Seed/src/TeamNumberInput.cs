/*
 * Keypad entry of a room number up to ten digits long, with -1 marking an empty slot. Each change
 * rebuilds the shown text and the join button's tag.
 */
using UnityEngine;
using Seed;

public class TeamNumberInput : MonoBehaviour
{
	public UILabel roomNumber;
	private const int IDLenth = 10;
	private int[] roomID = new int[IDLenth];
	public NGUIButtonEvent buttonJoin;
	public static TeamNumberInput Instance = null;
	void Awake()
	{
		Instance = this;
		InitRoomID();
		// The prefab's join button; the typed number is its tag.
		buttonJoin.EventName = "TeamNumberInput_enter";
	}

	public void addNumber(int num)
	{
		// Fills the first empty slot. Once all ten slots are used, further digits are dropped.
		for(int i = 0; i < IDLenth; i++)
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
		// Clears the last filled slot, like a backspace key.
		for(int i = IDLenth - 1; i >= 0; i--)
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
		for(int i = 0; i < IDLenth; i++)
		{
			roomID[i] = -1;
		}
	}
	
	private void setFinalNumber()
	{
		// Stays null when no digit has been entered, so the label and the tag then get null.
		string finalText = null;
		foreach(int index in roomID)
		{
			if(index >= 0)
			{
				finalText += index.ToString();
			}
		}
		roomNumber.text = finalText;
		buttonJoin.Tag = finalText;
	}
}
