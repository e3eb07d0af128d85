/*
 * Runs a pet picker. addItemToScrollView clones a template into the scroll view and records it in
 * allPets, while myPets and enemyPets are fixed slots where an ItemID below zero marks a free
 * slot. Selecting a pet lights it and copies its id, icon, quality and combat into the first free
 * slot of myPets; cancelling dims it and empties that slot. Both combat labels hold running totals
 * that each fill adds to or clear subtracts from, so they must start as integer text.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomelandOccupation : MonoBehaviour {

	public static HomelandOccupation Instance=null;

	void Awake()
	{
		Instance = this;
	}

	public HomelandPetItem petItem;
	public ScrollViewController scrollViewController;

	public List<HomelandPetItem> allPets = new List<HomelandPetItem> ();

	public List<HomelandPetItem> myPets = new List<HomelandPetItem> ();
	public List<HomelandPetItem> enemyPets = new List<HomelandPetItem> ();

	public UILabel myPetCombat;
	public UILabel enemyPetCombat;
	public UILabel enemyName;
	public UILabel buttonName;
	
	public NGUIButtonEvent occupationEvent;

	private HomelandPetItem currentItem;

	void Start()
	{
		// Hides the combat text and status markers on every slot at start.
		for (int i=0;i<myPets.Count;i++)
		{
			myPets[i].SetPetStatus(-1);
		}

		for (int i=0;i<enemyPets.Count;i++)
		{
			enemyPets[i].SetPetStatus(-1);
		}
	}

	public void setEnemyName(string name)
	{
		enemyName.text = name;
	}

	public void setButtonName(string name)
	{
		buttonName.text = name;
	}

	public void setOccupationEventId(long id)
	{
		occupationEvent.Tag = id.ToString ();
	}

	public void addItemToScrollView(int id,string icon,string quality,int combat,int state)
	{
		GameObject item = Instantiate (petItem.gameObject) as GameObject;
		item.transform.parent = scrollViewController.transform;
		item.transform.localScale = Vector3.one;
		item.SetActive (true);
		
		HomelandPetItem pet = item.GetComponent<HomelandPetItem> ();
		pet.SetPetId (id);
		pet.SetPetIcon (icon);
		pet.SetPetQuality (quality);
		pet.SetPetStatus (state);
		pet.SetPetCombat (combat);
		pet.SetPetEventTag ();

		allPets.Add (pet);
		
		scrollViewController.addItem (item.transform, false);
	}

	public bool ifContainTargetItem(int id)
	{
		for (int i=0;i<myPets.Count;i++)
		{
			if(myPets[i].ItemID==id)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 从列表中选中
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void selectItem(int id)
	{
		// currentItem is shared by selectItem and cancleSelectItem and holds the last pet looked
		// up; an unknown id leaves it null and changes nothing.
		currentItem = getTargetPetItem (id);

		if (currentItem != null) 
		{
			currentItem.SetPetStatus(1);
			addItemToMyPetList (currentItem);
		}
	}

	/// <summary>
	/// 从列表中取消选择
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void cancleSelectItem(int id)
	{
		currentItem = getTargetPetItem (id);
		
		if (currentItem != null) 
		{
			currentItem.SetPetStatus(0);
			removeTargetItemFromMyPetList(id);
		}
	}

	HomelandPetItem getTargetPetItem(int id)
	{
		for (int i=0;i<allPets.Count;i++)
		{
			if(allPets[i].ItemID==id)
			{
				return allPets[i];
			}
		}

		return null;
	}

	/// <summary>
	/// 添加到我的宠物列表
	/// </summary>
	/// <param name="item">Item.</param>
	void addItemToMyPetList(HomelandPetItem item)
	{
		// Only the first slot with a negative ItemID is filled; when none is free, nothing is
		// copied or added to the total.
		for (int i=0;i<myPets.Count;i++)
		{
			if(myPets[i].ItemID<0)
			{
				myPets[i].SetPetId(item.ItemID);
				myPets[i].SetPetIcon(item.Icon.TextureName);
				myPets[i].SetPetQuality(item.quality.spriteName);
				myPets[i].SetPetCombat(int.Parse(item.petCombat.text));
				// Slots keep status -1, so their combat text and markers stay hidden.
				myPets[i].SetPetStatus(-1);
				myPets[i].SetPetEventTag();
				refreshMyPetCombat(int.Parse(item.petCombat.text));
				
				return;
			}
		}
	}

	/// <summary>
	/// 从我的宠物列表中移除
	/// </summary>
	/// <param name="id">Identifier.</param>
	void removeTargetItemFromMyPetList(int id)
	{
		for (int i=0;i<myPets.Count;i++)
		{
			if(myPets[i].ItemID==id)
			{
				myPets[i].SetPetId(-1);
				myPets[i].SetPetIcon(null);
				// Null quality makes SetPetQuality restore the slot's first sprite name.
				myPets[i].SetPetQuality(null);
				myPets[i].SetPetEventTag();
				// The slot's combat text was set when it was filled, so subtracting it undoes that
				// fill: a total of 150 with a 30 slot drops to 120.
				refreshMyPetCombat(-int.Parse(myPets[i].petCombat.text));

				return;
			}
		}
	}

	/// <summary>
	/// 添加到敌人的宠物列表
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void addItemToEnemyPetList(int id,string icon,string quality,int combat)
	{
		for (int i=0;i<enemyPets.Count;i++)
		{
			if(enemyPets[i].ItemID<0)
			{
				enemyPets[i].SetPetId(id);
				enemyPets[i].SetPetIcon(icon);
				enemyPets[i].SetPetQuality(quality);
				enemyPets[i].SetPetCombat(combat);
				enemyPets[i].SetPetStatus(-1);
				refreshEnemyPetCombat(combat);
				
				return;
			}
		}
	}

	void refreshMyPetCombat(int combat)
	{
		// For example, label "120" and combat 30 give "150"; non-integer label text makes
		// int.Parse throw.
		int unitCombat = int.Parse (myPetCombat.text) + combat;
		myPetCombat.text = unitCombat.ToString ();
	}

	void refreshEnemyPetCombat(int combat)
	{
		int unitCombat = int.Parse (enemyPetCombat.text) + combat;
		enemyPetCombat.text = unitCombat.ToString ();
	}

	public bool ifTargetPetFree(int id)
	{
		for (int i=0;i<allPets.Count;i++)
		{
			if(allPets[i].ItemID==id)
			{
				// States 2 and 3 show the occupation and guard markers, and pets in them are not
				// free. Any other state, or an id not in allPets, counts as free.
				if(allPets[i].state!=2&&allPets[i].state!=3)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		return true;
	}

}
