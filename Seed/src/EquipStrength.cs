/*
 * Drives the equipment strengthening panel. SetLevel splits a total level into a rank and a level
 * within that rank and lights up to ten star sprites. SetProp animates bonus changes by
 * remembering the last bonus per row in propDic. A one-key run started by EffectStrengthEffect
 * plays out in Update: every 0.3 seconds it invokes strengthStarEffect and advances curPowerLv
 * until it equals nextPowerLv, then hides both star boxes. Award setters highlight role or pet
 * position labels and switch the claim button between a lit, tappable state and a grey state with
 * no collider.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipStrength : MonoBehaviour
{
    public UILabel NameLab;
    public UISprite NameBg;
    public UILabel RankLab;
    public UILabel StrengthLevelLab;
    public UILabel AwardRankLab;
    public UILabel AwardRankPropLab;
    public DynamicTexture ItemIcon;
    public UISprite bg;
    public UILabel ItemLevelLab;
    public UISprite ItemLevelBg;
    /// <summary>
    /// Ten star sprites; SetStar writes indices 0 through 9.
    /// </summary>
    public UISprite[] statSprite;
    public UILabel[] PropLab;
    public UILabel[] PropNameLab;
    public UILabel[] AddPropLab;
    /// <summary>
    /// Last bonus shown per property row, keyed by row index, so SetProp can count from the old
    /// value to the new one. Cleared in OnDestroy.
    /// </summary>
    public Dictionary<int, int> propDic = new Dictionary<int, int>();

    public UILabel AwardSelfRankLab;
    public UILabel[] AwardSelfRankPropLab;
    public UILabel[] AwardSelfPosLab;
    public UILabel[] AwardPetPosLab;

    public UISprite GetSprite;
    public UISprite NoGetSprite;
    public GameObject AwardEffect;
    public UILabel GetLab;

    public UILabel RequireLevelLab;
    public UILabel CostGoldLab;
    public UILabel CostDiamondLab;
    public DynamicTexture CostDiamondIcon;

    public NGUIButtonEvent BtnEvent;
    public GameObject RoleAwardObj;
    public GameObject PetAwardObj;
    public Transform PetLab;

    public Transform starBoxTran;
    public Transform starBox1Tran;
    public UITapGroup TapGroup;
    public Transform tipTra;
    #region 技能强化
    /// <summary>
    /// True while a one-key run plays in Update.
    /// </summary>
    bool isOneKeyStrength;
    /// <summary>
    /// Level the run has reached; each tick adds one.
    /// </summary>
    int curPowerLv;
    int nextPowerLv;
    /// <summary>
    /// Countdown to the next tick. It starts at 0, so the first tick fires on the next frame.
    /// </summary>
    float strengthEffectTime;
    float strengthEffectInterTime = 0.3f;
    #endregion

    /// <summary>
    /// Invoked once per tick with no null check, so it must be assigned before EffectStrengthEffect
    /// is called.
    /// </summary>
    public delegate void StrengthStarEffect();
    public StrengthStarEffect strengthStarEffect;

    void Awake()
    {

    }

    void Start()
    {

    }

    /// <summary>
    /// Example run from 3 to 6: ticks fire on the first frame, then 0.3 s apart, calling the
    /// callback three times while curPowerLv becomes 4, 5 and 6. The run stops only when curPowerLv
    /// equals nextPowerLv exactly.
    /// </summary>
    void Update()
    {
        if (isOneKeyStrength)
        {
            strengthEffectTime -= Time.deltaTime;
            if (strengthEffectTime < 0)
            {
                // Resets to the full interval, dropping any time left over past zero.
                strengthEffectTime = strengthEffectInterTime;
                strengthStarEffect();
                curPowerLv++;
                if (nextPowerLv == curPowerLv)
                {
                    isOneKeyStrength = false;
                    starBoxTran.localScale = Vector3.zero;
                    starBox1Tran.localScale = Vector3.zero;
                }
            }
        }
    }

    private void OnDestroy()
    {
        propDic.Clear();
    }

    public void SetName(string name)
    {
        NameLab.text = name;
        NameBg.width = NameLab.width + 60;
    }

    public void SetIcon(string icon)
    {
        ItemIcon.SetTexture(icon);
    }
    public void SetQuality(int quality)
    {
        string backStr = "box1_bg";
        switch ((EquipmentCommon.EquipQuality_E)quality)
        {
            case EquipmentCommon.EquipQuality_E.normal:
                backStr = "box1_bg";
                break;
            case EquipmentCommon.EquipQuality_E.green:
                backStr = "box2_bg";
                break;
            case EquipmentCommon.EquipQuality_E.blue:
                backStr = "box3_bg";
                break;
            case EquipmentCommon.EquipQuality_E.purple:
                backStr = "box4_bg";
                break;
            case EquipmentCommon.EquipQuality_E.orange:
                backStr = "box5_bg";
                break;
            case EquipmentCommon.EquipQuality_E.yellow:
                backStr = "box6_bg";
                break;
            default:
                backStr = "box1_bg";
                break;
        }
        bg.spriteName = backStr;
    }
    public void SetItemLevel(int lv)
    {
        if (lv == 0)
        {
            ItemLevelLab.text = string.Empty;
            ItemLevelBg.enabled = false;
        }
        else
        {
            ItemLevelLab.text = lv + "";
            ItemLevelBg.enabled = true;
            ItemLevelBg.width = ItemLevelLab.width + 15;
        }
    }

    /// <summary>
    /// For lv &gt; 0, rank = (lv - 1) / 10 and level = lv - rank * 10, so levels run 1 to 10.
    /// Examples: lv 25 gives rank 2, level 5; lv 30 gives rank 2, level 10; lv 0 gives rank 0,
    /// level 0. The award label shows rank + 1 and the requirement label shows lv + 1.
    /// </summary>
    public void SetLevel(int lv,string iconColor,string iconGrey,bool isStrength)
    {
        int rank = 0;
        if (lv > 0)
        {
            rank = (lv - 1) / 10;
        }
        RankLab.text = rank + "";
        int level = lv - rank * 10;
        StrengthLevelLab.text = level + "";

        AwardRankLab.text = (rank + 1) + "";
        RequireLevelLab.text=(lv + 1)+"";

        SetStar(level, iconColor, iconGrey,isStrength);
    }
    public void SetCurAwardProp(string addProp)
    {
        AwardRankPropLab.text = addProp;
    }

    /// <summary>
    /// Colors the first num sprites and greys the rest up to index 9, so num must be between 0 and
    /// 10.
    /// </summary>
    void SetStar(int num,string iconColor,string iconGrey,bool isStrength)
    {

        for (int i = 0; i < num; i++)
        {
            statSprite[i].spriteName = iconColor;
        }
        // When strengthening with at least one star, a one-shot effect is parented to the last lit
        // star and destroyed after 1.6 seconds. If resMgr returns null, no effect is shown.
        if (isStrength&&num>0)
        {
            var effectObj = Seed.App.game.resMgr.Instantiate("fx_ui_xingxingdianliang", false) as GameObject;
            if (null != effectObj )
            {
                effectObj.transform.parent = statSprite[num - 1].transform;
                // The effect sits at the star's origin, offset -50 on z.
                effectObj.transform.localPosition = new Vector3(0, 0, -50f);
                effectObj.transform.localScale = Vector3.one;
                effectObj.GetComponent<GUIModel>().spriteDraw = statSprite[num - 1];
                Destroy(effectObj, 1.6f);
            }
           
        }
        

        for (int i = num; i < 10; i++)
        {
            statSprite[i].spriteName = iconGrey;
        }


       

    }

    /// <summary>
    /// The first call for an index shows "+" plus the value and records it. Later calls hand the
    /// old and new values to SetNumber with format "+#". Example: 12 then 15 first shows "+12",
    /// then passes 15 and 12.
    /// </summary>
    public void SetProp(int index, string name, string prop, int addProp)
    {
        PropLab[index].text = prop;
        PropNameLab[index].text = name;
        if (propDic.ContainsKey(index))
        {
            AddPropLab[index].SetNumber(addProp, propDic[index], "+#");
            propDic[index] = addProp;
        }
        else
        {
            propDic.Add(index, addProp);
            AddPropLab[index].text ="+"+addProp;
        }
       
    }

  

    public void SetAllAward(int rank, string prop1, string prop2)
    {
        AwardSelfRankLab.text = rank + "";
        AwardSelfRankPropLab[0].text = prop1;
        AwardSelfRankPropLab[1].text = prop2;
    }

    /// <summary>
    /// Resets only gradientBottom of the six position labels to brown; gradientTop is not changed
    /// here.
    /// </summary>
    public void CleanAllPosLab()
    {
        for (int i = 0; i < 6; i++)
        {
            AwardSelfPosLab[i].gradientBottom = new Color(0.639f, 0.431f, 0.212f, 1f);
        }
        
    }
    /// <summary>
    /// Maps positions to label indices: WEAPON 0, RING 1, HEAD 2, CHEST 3, SHOES 4, NECKLACE 5.
    /// That label gets a white-to-blue gradient; other values change nothing.
    /// </summary>
    public void SetAllPosLab(int pos)
    {
        switch ((EquipmentCommon.EquipPositionTypeE)pos)
        {
            case EquipmentCommon.EquipPositionTypeE.WEAPON:
                AwardSelfPosLab[0].gradientTop = Color.white;
                AwardSelfPosLab[0].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.RING:
                AwardSelfPosLab[1].gradientTop =Color.white;
                AwardSelfPosLab[1].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.HEAD:
                AwardSelfPosLab[2].gradientTop = Color.white;
                AwardSelfPosLab[2].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.CHEST:
                AwardSelfPosLab[3].gradientTop = Color.white;
                AwardSelfPosLab[3].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.SHOES:
                AwardSelfPosLab[4].gradientTop = Color.white;
                AwardSelfPosLab[4].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.NECKLACE:
                AwardSelfPosLab[5].gradientTop = Color.white;
                AwardSelfPosLab[5].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            default:
                break;
        }
    }



    /// <summary>
    /// Same reset as CleanAllPosLab, applied to the pet labels.
    /// </summary>
    public void CleanAllPetPosLab()
    {
        for (int i = 0; i < 6; i++)
        {
            AwardPetPosLab[i].gradientBottom = new Color(0.639f, 0.431f, 0.212f, 1f);
        }

    }

    /// <summary>
    /// Same position-to-index mapping as SetAllPosLab, applied to the pet labels.
    /// </summary>
    public void SetAllPetPosLab(int pos)
    {
        switch ((EquipmentCommon.EquipPositionTypeE)pos)
        {
            case EquipmentCommon.EquipPositionTypeE.WEAPON:
                AwardPetPosLab[0].gradientTop = Color.white;
                AwardPetPosLab[0].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.RING:
                AwardPetPosLab[1].gradientTop = Color.white;
                AwardPetPosLab[1].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.HEAD:
                AwardPetPosLab[2].gradientTop = Color.white;
                AwardPetPosLab[2].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.CHEST:
                AwardPetPosLab[3].gradientTop = Color.white;
                AwardPetPosLab[3].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.SHOES:
                AwardPetPosLab[4].gradientTop = Color.white;
                AwardPetPosLab[4].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            case EquipmentCommon.EquipPositionTypeE.NECKLACE:
                AwardPetPosLab[5].gradientTop = Color.white;
                AwardPetPosLab[5].gradientBottom = new Color(0.047f, 0.698f, 1f, 1f);
                break;
            default:
                break;
        }

    }
    
    /// <summary>
    /// When claimable, it shows the sprite and effect, sets UpCount to 0 on the GUIModel of the
    /// effect's parent, warms the label and gives the parent collider a 65.2 by 67.5 size so it can
    /// be tapped. Otherwise it greys the label and shrinks the collider to zero, so taps miss.
    /// </summary>
    public void  SetAllGetAward(bool isCanGet)
    {
        if (isCanGet)
        {
            GetSprite.enabled = true;
            AwardEffect.SetActive(true);
            var get = AwardEffect.transform.parent.GetComponent<GUIModel>();
            get.UpCount = 0;
            NoGetSprite.enabled = false;
            GetLab.gradientBottom = new Color(0.98f, 0.84f, 0.62f, 1f);
            GetSprite.transform.parent.GetComponent<BoxCollider>().size = new Vector3(65.2f, 67.5f, 1f);
        }
        else
        {
            GetSprite.enabled = false;
            AwardEffect.SetActive(false);
            NoGetSprite.enabled = true;
            GetLab.gradientBottom = new Color(0.361f, 0.361f, 0.361f, 1f);
            GetSprite.transform.parent.GetComponent<BoxCollider>().size =Vector3.zero;
        }
    }

    public void SetCostGold(int gold)
    {
        CostGoldLab.text = gold + "";

    }
    public void SetCostDiamond(string diamond)
    {
        CostDiamondLab.text = diamond;
    }
    public void SetCostDiamondIcon(string icon)
    {
        CostDiamondIcon.SetTexture(icon);
    }
    public void SetCanStrength(bool isEnable)
    {
        BtnEvent.ButtonEnable = isEnable;
    }
    /// <summary>
    /// Shows either the role award object or the pet award object, never both.
    /// </summary>
    public void SetRoleAllAward(bool isRole)
    {

        if (isRole)
        {
            RoleAwardObj.SetActive(true);
            PetAwardObj.SetActive(false);
        }
        else
        {
            RoleAwardObj.SetActive(false);
            PetAwardObj.SetActive(true);
        }
    }
    /// <summary>
    /// Starts a one-key run for Update to play. Both star boxes are scaled to one until the run
    /// ends.
    /// </summary>
    public void EffectStrengthEffect(int curLv, int nextLv)
    {

        isOneKeyStrength = true;
        curPowerLv = curLv;
        nextPowerLv = nextLv;
        strengthEffectTime = 0;
        starBoxTran.localScale = Vector3.one;
        starBox1Tran.localScale = Vector3.one;
    }
}
