/*
 * Holds the inspector references for the equipment screen and exposes itself through a static
 * Instance set in Awake, so other code can reach it only after this component has woken. Each
 * SetOpen method shows or hides one feature's lock overlay by changing its scale, not by
 * activating the object. A zero scale hides the lock when the feature is open, and a unit scale
 * shows it when the feature is closed. The sub-panel components, tab transforms and currency
 * labels are kept here so that other code can reach them through Instance.
 */
using UnityEngine;

public class Equipment : MonoBehaviour {

	/// <summary>
	/// Every Awake overwrites this, so when there is more than one instance the last one to wake is
	/// the one kept.
	/// </summary>
	public static Equipment Instance = null;
	
    public EquipStrength strength;
    public EquipPromote promote;
    public EquipSynthesise synthesise;
    public EquipJewelInlay jewelInlay;
    public EquipmentDevour devour;
    public EquipmentGild gild;

    public Transform PromoteLab;
    public Transform SynthesiseLab;
    public Transform JewelInlayLab;
    public Transform devourTagTra;

    public Transform PromoteLockTran;
    public Transform SynthesiseLockTran;
    public Transform PetLockTran;
    public Transform PetJewelLockTran;
    public Transform JewelInlayLockTran;

    public Transform devourTagLockTra;

    public Transform gildTagTra;
    public Transform gildTagLockTra;


    public Transform HintTran;

    public UILabel Coinlabel;
    public UILabel Moneylabel;

    public UITapGroup TapGroup;



    private void Awake()
    {
        Instance = this;
    }

    public void SetOpenPromote(bool isOpen)
    {
        if (isOpen)
        {
            PromoteLockTran.localScale = Vector3.zero;
        }
        else
        {
            PromoteLockTran.localScale = Vector3.one;
        }
    }

    public void SetOpenSynthesise(bool isOpen)
    {
        if (isOpen)
        {
            SynthesiseLockTran.localScale = Vector3.zero;
        }
        else
        {
            SynthesiseLockTran.localScale = Vector3.one;
        }
    }

    public void SetOpenJewelInlay(bool isOpen)
    {
        if (isOpen)
        {
            JewelInlayLockTran.localScale = Vector3.zero;
        }
        else
        {
            JewelInlayLockTran.localScale = Vector3.one;
        }
    }

    public void SetOpenPet(bool isOpen)
    {
        // The pet feature drives two lock overlays together, so both always show the same state.
        if (isOpen)
        {
            PetLockTran.localScale = Vector3.zero;
            PetJewelLockTran.localScale = Vector3.zero;
        }
        else
        {
            PetLockTran.localScale = Vector3.one;
            PetJewelLockTran.localScale = Vector3.one;
        }
    }

    public void SetOpenDevour(bool isOpen)
    {
        if (isOpen)
        {
            devourTagLockTra.localScale = Vector3.zero;
        }
        else
        {
            devourTagLockTra.localScale = Vector3.one;
        }
    }
    public void SetOpenGild(bool isOpen)
    {
        if (isOpen)
        {
            gildTagLockTra.localScale = Vector3.zero;
        }
        else
        {
            gildTagLockTra.localScale = Vector3.one;
        }
    }

}
