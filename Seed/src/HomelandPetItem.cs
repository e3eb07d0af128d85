/*
 * One pet cell used by both the picker list and the fixed slots. SetPetStatus switches which of
 * the combat label and the three markers show. An ItemID of -1 marks an empty cell, and
 * SetPetEventTag copies ItemID into the button Tag.
 */
using UnityEngine;

public class HomelandPetItem : MonoBehaviour {

	public int state;/*-1:不发亮不显示战斗力；0：不发亮显示战斗力；1：发亮显示战斗力*/
	public DynamicTexture Icon;
	public UISprite quality;
	public ScrollViewController scrollViewController;
	
	public GameObject stateSelect;
	public GameObject stateOccupation;
	public GameObject stateGuard;
	
	public UILabel petCombat;

	public int ItemID=-1;

	private string originalQuality = null;

	public void SetPetId(int id)
	{
		ItemID = id;
	}

	public void SetPetQuality(string icon)
	{
		if(originalQuality==null)
		{
			// The sprite name seen on the first call is cached so that a later null restores it.
			originalQuality = quality.spriteName;
		}

		if (icon != null) 
		{
			quality.spriteName = icon;
		} 
		else 
		{
			quality.spriteName = originalQuality;
		}
	}

	public void SetPetIcon(string icon)
	{
		Icon.SetTexture (icon);
	}

	public void SetPetCombat(int combat)
	{
		petCombat.text = combat.ToString ();
	}

	public void SetPetStatus(int status)
	{
		state = status;
		switch (status) 
		{

		case -1:
		{
			petCombat.gameObject.SetActive(false);
			stateSelect.SetActive(false);
			stateOccupation.SetActive(false);
			stateGuard.SetActive(false);
		}
			break;
		case 0:
		{
			petCombat.gameObject.SetActive(true);
			stateSelect.SetActive(false);
			stateOccupation.SetActive(false);
			stateGuard.SetActive(false);
		}
			break;
		case 1:
		{
			petCombat.gameObject.SetActive(true);
			stateSelect.SetActive(true);
			stateOccupation.SetActive(false);
			stateGuard.SetActive(false);
		}
			break;
		// State 2 shows only the occupation marker and state 3 only the guard marker; values
		// outside -1 to 3 are stored without changing any widget.
		case 2:
		{
			petCombat.gameObject.SetActive(false);
			stateSelect.SetActive(false);
			stateOccupation.SetActive(true);
			stateGuard.SetActive(false);
		}
			break;
		case 3:
		{
			petCombat.gameObject.SetActive(false);
			stateSelect.SetActive(false);
			stateOccupation.SetActive(false);
			stateGuard.SetActive(true);
		}
			break;
		default:
			break;
		}
	}

	public void SetPetEventTag()
	{
		this.GetComponent<NGUIButtonEvent> ().Tag = ItemID.ToString ();
	}

	/// <summary>
	/// Drags on the cell are passed to the scroll view so the list still scrolls.
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		scrollViewController.OnDrag (delta);
	}
}
