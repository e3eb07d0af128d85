/*
 * A singleton NGUI view for the pet degrade screen. Awake clones the level-flag template ten times
 * across the progress bar and records the bar's full width. UpdateView first sorts the pets and
 * lets a subscriber correct currentIndex through a ref callback. It then fills the currency
 * labels, the equipment slots, the 3D model, the level flags, the experience bar and the return
 * amounts for the selected pet, and hands the sorted list to petListBox. The return amounts depend
 * on the ingot checkbox, which is read only when UpdateView runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PetDegradeView : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it stays null until a PetDegradeView has woken. If several wake, the
    /// last one wins.
    /// </summary>
    private static PetDegradeView instance = null;
    public static PetDegradeView Instance
    {
        get
        {
            return instance;
        }
    }

    public PetDegradeView() { }

    /// <summary>
    /// icon goes to DynamicTexture.SetTexture and backgroud becomes a sprite name in UpdateView.
    /// </summary>
    public class PetEquipItemInfo
    {
        public string icon;
        public string backgroud;
    }

    /// <summary>
    /// rankNum, level, currentExp and id are the sort keys in UpdateView. The checkbox picks
    /// returnCoin/returnPill or their Free variants for display.
    /// </summary>
    public class PetDegradeItemInfo
    {
        public List<PetDegradeView.PetEquipItemInfo> petEquips;
        public string combatPower;
        public string name;
        public string rank;
        public GameObject model;
        public int level;
        public int currentExp;
        public int maxExp;
        public string returnCoin;
        public string returnCoinFree;
        public string returnPill;
        public string returnPillFree;
        public PetDegradeView.PetState state;

        public string icon;

        public string borderName;

        public int id;

        public int rankNum;
    }

    /// <summary>
    /// currentIndex indexes pets after the sort and may be rewritten by onPetListSortCompleted.
    /// </summary>
    public class PetDegradeInfo
    {
        public string ingot;
        public string coin;
        public float returnRate;
        public string returnRateStr;
        public int ingotSpent;
        public List<PetDegradeView.PetDegradeItemInfo> pets;
        public int currentIndex;
    }
    public enum PetState
    {
        FIGHT,
        DEFENSE,
        REST
    }

    /// <summary>
    /// Captured in Awake before UpdateView ever resizes progressBarFG, so it keeps the full bar
    /// width that every fill is scaled from.
    /// </summary>
    private int progressBarMaxWidth;
    public Transform Model;
    public Transform levelFlag;
    public Transform progressBar;
    public UILabel lblIngot;
    public UILabel lblCoin;
    public UILabel lblCombatPower;
    public UILabel lblName;
    public UILabel lblRank;
    public GameObject[] equipments;
    public UILabel lblPercentage;
    public UISprite progressBarFG;
    public UILabel lblReturnIngot;
    public UILabel lblReturnPill;
    public UILabel lblReturnRate;
    public UILabel lblSpentIngot;
    public PetDegradeItemListBox petListBox;
    public UIToggle checkboxIngot;

    /// <summary>
    /// The toggle is read on every access and nothing is cached.
    /// </summary>
    public bool UseIngotToDegrade
    {
        get
        {
            if (this.checkboxIngot.value)
                return true;
            else
                return false;
        }
    }

    private PetDegradeView.PetDegradeItemInfo currentPetInfo;
    public GameObject petTip;
    public GameObject coinTip;
    public GameObject pillTip;

    public PetDegradeView.PETLIST_SORT_COMPLETED onPetListSortCompleted;
    public PetDegradeView.PET_DEGRADE_CHECKBOX_CHANGED onCheckBoxChanged;
    /// <summary>
    /// Must run before UpdateView, which relies on levelFlags and progressBarMaxWidth.
    /// </summary>
    private void Awake()
    {
        instance = this;

        levelFlags.Clear();

        Transform temp;
        // Spacing between the ten flags. A bar 300 wide puts the flags at offsets 0, 30, … 270
        // from the template's x.
        float width = progressBar.GetComponent<UISprite>().width / 10f;
        for (int i = 0; i < 10; i++)
        {
            temp = Instantiate(levelFlag) as Transform;
            temp.parent = levelFlag.parent;
            Vector3 newPos = levelFlag.localPosition;
            newPos.x += i * width;
            temp.localPosition = newPos;
            temp.localScale = Vector3.one;
            levelFlags.Add(temp);
        }
        // Only the template is hidden, by zero scale. The clones keep scale one.
        levelFlag.localScale = Vector3.zero;

        progressBarMaxWidth = progressBarFG.width;
    }
    /// <summary>
    /// The initializer runs before Awake, so the Clear there starts from an empty list.
    /// </summary>
    private List<Transform> levelFlags = new List<Transform>();
    
    void Update()
    {
        // While the ingot checkbox is on, this forces the template flag's scale back to zero every
        // frame. The ten clones are not touched.
        if (UseIngotToDegrade)
        {
            levelFlag.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// A null model returns early and leaves the previous model in place. Otherwise the model needs
    /// an Animation with a "breath" clip. Reading .material gives each renderer its own material
    /// instance before the shader is swapped.
    /// </summary>
    private void UpdatePetModel(GameObject m)
    {
        if (m == null)
            return;
        m.GetComponent<Animation>().wrapMode = WrapMode.Loop;
        m.GetComponent<Animation>().CrossFade("breath");

        SkinnedMeshRenderer[] sms = m.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < sms.Length; i++)
        {
            sms[i].material.shader = Shader.Find("Seed/chooseCharacter");
        }

        int lay = LayerMask.NameToLayer("GUI");
        m.layer = lay;

        // Passing true includes inactive children, so hidden parts also move to the GUI layer.
        Transform[] children = m.GetComponentsInChildren<Transform>(true);
        foreach (Transform tran in children)
        {
            tran.gameObject.layer = lay;
        }

        m.transform.parent = Model;
        m.transform.localPosition = new Vector3(0, -85, 500);
        float showScale = 90;
        m.transform.localScale = new Vector3(showScale, showScale, showScale);
        // 1.5f * 98 turns the model 147 degrees about Y.
        m.transform.eulerAngles = new Vector3(0, 1.5f * 98, 0);
        Model.GetComponent<GUIModel>().UpCount = 0;
    }

    public void UpdateView(PetDegradeInfo info)
    {
        // Order is rankNum descending, then level, then currentExp, then id, all descending. For
        // example, rank 3 level 5 comes before rank 3 level 2.
        info.pets.Sort((PetDegradeItemInfo lhs, PetDegradeItemInfo rhs) =>
        {
            if (lhs.rankNum > rhs.rankNum)
                return -1;
            if (lhs.rankNum == rhs.rankNum)
            {
                if (lhs.level > rhs.level)
                    return -1;
                if (lhs.level == rhs.level)
                {
                    if (lhs.currentExp > rhs.currentExp)
                        return -1;
                    if (lhs.currentExp == rhs.currentExp)
                    {
                        if (lhs.id > rhs.id)
                            return -1;
                    }
                }
            }
            return 1;
        });

        // Runs after the sort and before currentIndex is read, so the subscriber can repoint the
        // index at the same pet in its new position. It is invoked through Instance, not this.
        if (Instance.onPetListSortCompleted != null)
            Instance.onPetListSortCompleted(ref info.currentIndex);

        lblIngot.text = info.ingot;
        lblCoin.text = info.coin;
        lblReturnRate.text = info.returnRateStr;
        lblSpentIngot.text = info.ingotSpent.ToString();
        // An empty pets list or an out-of-range index makes this indexer throw
        // ArgumentOutOfRangeException.
        PetDegradeItemInfo selectedPet = info.pets[info.currentIndex];
        lblCombatPower.text = selectedPet.combatPower;
        lblName.text = selectedPet.name;
        lblRank.text = selectedPet.rank;
        // Slots beyond the pet's equipment count are blanked rather than hidden.
        for (int i = 0; i < equipments.Length; i++)
        {
            if (i < selectedPet.petEquips.Count)
            {
                equipments[i].GetComponentInChildren<DynamicTexture>().SetTexture(selectedPet.petEquips[i].icon);
                equipments[i].GetComponentInChildren<UISprite>().spriteName = selectedPet.petEquips[i].backgroud;
            }
            else
            {
                equipments[i].GetComponentInChildren<DynamicTexture>().SetTexture(string.Empty);
                equipments[i].GetComponentInChildren<UISprite>().spriteName = "box1_bg_blank";//只是为了能响应触发事件do no thing
            }
        }

        UpdatePetModel(selectedPet.model);

        currentPetInfo = selectedPet;

        // Every flag is reset to the unfilled sprite first, so a lower-level pet clears flags left
        // by the previous one.
        for (int i = 0; i < levelFlags.Count; i++)
        {
            levelFlags[i].GetComponent<UISprite>().spriteName = "pet_program_icon02";
        }

        // Fills level flags from the left; a level above 10 fills all ten flags.
        for (int i = 0; i < selectedPet.level && i < levelFlags.Count; i++)
        {
            levelFlags[i].GetComponent<UISprite>().spriteName = "pet_program_icon01";
        }

        // Shows, for example, "40/100".
        lblPercentage.text = selectedPet.currentExp.ToString() + '/' + selectedPet.maxExp;
        // Multiplying before dividing keeps integer precision: a 200-wide bar with 40/100 gives
        // 80. A maxExp of 0 throws DivideByZeroException.
        int width = progressBarMaxWidth * selectedPet.currentExp / selectedPet.maxExp;
        // A zero fill hides the foreground by scale instead of setting its width to 0.
        if (width == 0)
            progressBarFG.transform.localScale = Vector3.zero;
        else
        {
            progressBarFG.width = width;
            progressBarFG.transform.localScale = Vector3.one;
        }

        // Only evaluated here, so toggling the checkbox changes these labels only when UpdateView
        // runs again.
        lblReturnIngot.text = UseIngotToDegrade ? selectedPet.returnCoin : selectedPet.returnCoinFree;
        lblReturnPill.text = UseIngotToDegrade ? selectedPet.returnPill : selectedPet.returnPillFree;
        petListBox.UpdateView(info.pets, info.currentIndex);
    }

    /// <summary>
    /// Only forwards to onCheckBoxChanged if it is set. Any refresh is left to the subscriber.
    /// </summary>
    public void OnCheckBoxValueChanged()
    {
        if (onCheckBoxChanged != null)
            onCheckBoxChanged();
    }

    /// <summary>
    /// currIndex is passed by ref so the handler can change info.currentIndex in place.
    /// </summary>
    public delegate void PETLIST_SORT_COMPLETED(ref int currIndex);
    public delegate void PET_DEGRADE_CHECKBOX_CHANGED();
}
