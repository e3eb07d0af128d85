/*
 * Manages picking pets for guard duty. Each candidate is a clone of the petItem template added to
 * the scroll view and to allPets, while myPets is a fixed set of slots where an ItemID below 0
 * means free. Selecting a candidate marks it and copies it into the first free slot, and
 * cancelling clears that slot. Each change adds or subtracts the pet's combat in the petCombat
 * total label.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomelandGuard : MonoBehaviour
{
    public bool canFight = false;
    public HomelandPetItem petItem;
    public ScrollViewController scrollViewController;
    public UILabel petCombat;
    public GameObject startGuard;
    public UILabel guardTime;

    public List<HomelandPetItem> allPets = new List<HomelandPetItem>();
    public List<HomelandPetItem> myPets = new List<HomelandPetItem>();

    HomelandPetItem currentItem;

    public static HomelandGuard Instance = null;

    void Awake()
    {
        Instance = this;
    }

 	void Start ()
    {
        // Slots start with status -1, the same status filled slots are given.
        foreach (HomelandPetItem item in myPets)
        {
            item.SetPetStatus(-1);
        }
    }
	
	public void addItemToScrollView(int id, string icon, string quality, int combat, int state)
    {
        // Each candidate is a fresh clone of the template, parented to the scroll view at unit
        // scale before it is configured.
        GameObject go = (GameObject)Object.Instantiate(petItem.gameObject);
        go.transform.parent = scrollViewController.transform;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        HomelandPetItem item = go.GetComponent<HomelandPetItem>();
        item.SetPetId(id);
        item.SetPetIcon(icon);
        item.SetPetQuality(quality);
        item.SetPetStatus(state);
        item.SetPetCombat(combat);
        item.SetPetEventTag();

        allPets.Add(item);
        scrollViewController.addItem(go.transform, false);
    }

    /// <summary>
    /// Fills the first free slot with the given pet and adds its combat; with no free slot nothing
    /// changes.
    /// </summary>
    public void petItemIsGuarding(int id, string icon, string quality,int combat)
    {
        foreach (HomelandPetItem item in myPets)
        {
            if (item.ItemID < 0)
            {
                item.SetPetId(id);
                item.SetPetIcon(icon);
                item.SetPetQuality(quality);
                item.SetPetStatus(-1);
                item.SetPetCombat(combat);
                refreshMyPetCombat(combat);
                break;
            }
        }
    }

    public bool ifContainTargetItem(int id)
    {
        foreach (HomelandPetItem item in myPets)
        {
            if (item.ItemID == id)
            {
                return true;
            }
        }
     
        return false;
    }

    /// <summary>
    /// An id missing from allPets does nothing. No check is made here for the id already being in a
    /// slot, which ifContainTargetItem reports.
    /// </summary>
    public void selectItem(int id)
    {
        currentItem = getTargetPetItem(id);

        if (currentItem != null)
        {
            currentItem.SetPetStatus(1);
            addItemToMyPetList(currentItem);
        }
    }

    public void cancleSelectItem(int id)
    {
        currentItem = getTargetPetItem(id);
        
        if (currentItem != null)
        {
            currentItem.SetPetStatus(0);
            removeTargetItemFromMyPetList(id);
        }
    }

    public void setGuardTime(string time)
    {
        if (string.IsNullOrEmpty(time))
        {
            startGuard.SetActive(true);
            guardTime.gameObject.SetActive(false);
        }
        else
        {
            startGuard.SetActive(false);
            guardTime.text = time;
            guardTime.gameObject.SetActive(true);
        }
    }
    
    HomelandPetItem getTargetPetItem(int id)
    {
        foreach(HomelandPetItem item in allPets)
        {
            if (item.ItemID == id)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Reads combat from the candidate's label text, which must hold an integer, since int.Parse
    /// throws otherwise.
    /// </summary>
    void addItemToMyPetList(HomelandPetItem item)
    {
        foreach (HomelandPetItem itemInMyPetList in myPets)
        {
            if (itemInMyPetList.ItemID < 0)
            {
                itemInMyPetList.SetPetId(item.ItemID);
                itemInMyPetList.SetPetIcon(item.Icon.TextureName);
                itemInMyPetList.SetPetQuality(item.quality.spriteName);
                itemInMyPetList.SetPetCombat(int.Parse(item.petCombat.text));
                itemInMyPetList.SetPetStatus(-1);
                itemInMyPetList.SetPetEventTag();
                refreshMyPetCombat(int.Parse(item.petCombat.text));

                break;
            }
        }
    }

    void removeTargetItemFromMyPetList(int id)
    {
        foreach (HomelandPetItem item in myPets)
        {
            if (item.ItemID == id)
            {
                // The combat label is left as is and read just below to subtract it; e.g. a total
                // of 500 and slot combat 120 gives 380.
                item.SetPetId(-1);
                item.SetPetIcon(null);
                item.SetPetQuality(null);
                item.SetPetEventTag();

                refreshMyPetCombat(- int.Parse(item.petCombat.text));
                break;
            }
        }
    }

    /// <summary>
    /// combat is a signed change applied to the number in the total label.
    /// </summary>
    void refreshMyPetCombat(int combat)
    {
        int num = int.Parse(petCombat.text) + combat;
        petCombat.text = num.ToString();
    }
}
