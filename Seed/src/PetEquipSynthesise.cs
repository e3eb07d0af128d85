/*
 * Singleton view for pet equipment synthesis. Property setters write the coin, diamond and cost
 * labels. SetSynthItem fills one slot of petSynthItems, and SetPick swaps the can-pick and
 * can't-pick backgrounds. Instance is assigned in Awake.
 */
using UnityEngine;

public class PetEquipSynthesise : MonoBehaviour {


    /// <summary>
    /// Public and assigned in Awake. The last instance to wake replaces any earlier one.
    /// </summary>
    public static PetEquipSynthesise Instance = null;

    public PetSynthResItemsControl petSynthResItemsControl;
    public PetSynthItem[] petSynthItems;
    public UITapGroup tapGroup;

    public UILabel showLabel;
    public UILabel coinlabel;
    public UILabel diamondlabel;
    public UILabel costCoinlabel;

    public UISprite canPickBg;
    public UISprite unPickBg;
    public BoxCollider pickBox;

    public string Coinlabel
    {
        set
        {
            coinlabel.text = value;
        }
    }

    public string Diamondlabel
    {
        set
        {
            diamondlabel.text = value;
        }
    }

    public string CostCoinlabel
    {
        set
        {
            costCoinlabel.text = value;
        }
    }

    void Awake()
    {
        Instance = this;
    }

	void Start () {
	
	}
	
	void Update () {
	
	}

    /// <summary>
    /// index must be within petSynthItems.
    /// </summary>
    public void SetSynthItem(int index, string icon, string quality)
    {
        petSynthItems[index].SetIcon(icon);
        petSynthItems[index].SetIconBg(quality);

    }

    /// <summary>
    /// pickBox is enabled in both branches, so the collider stays clickable either way and only the
    /// backgrounds change.
    /// </summary>
    public void SetPick(bool  isCanPick)
    {
        if (isCanPick)
        {
            canPickBg.enabled = true;
            unPickBg.enabled = false;
            pickBox.enabled = true;
        }
        else
        {
            canPickBg.enabled = false;
            unPickBg.enabled = true;
            pickBox.enabled = true;
        }
    }
}
