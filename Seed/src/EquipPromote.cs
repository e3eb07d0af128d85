/*
 * Fills in an equipment promotion panel. It covers the current and next item (icon, level badge,
 * quality frame), three groups of property labels, two cost slots, and a switch between a
 * can-promote view and a cannot-promote view. Each setter writes straight to its widgets and keeps
 * no state, so callers may set fields in any order and call again to refresh. Several setters
 * resize a background from its label's width, so inside them the text is set before the width is
 * read.
 */
using UnityEngine;

public class EquipPromote : MonoBehaviour
{
    public UILabel CurNameLab;
    public UISprite CurNameBg;
    public UILabel CurLevelLab;
    public UISprite CurLevelBg;
    public DynamicTexture CurItemIcon;
    public UISprite CurBg;

    public UILabel NextLevelLab;
    public UISprite NextLevelBg;
    public DynamicTexture NextItemIcon;
    public UISprite NextBg;

    /// <summary>
    /// PropLab, PropNameLab and AddPropLab are parallel arrays that SetProp writes at the same
    /// index.
    /// </summary>
    public UILabel[] PropLab;
    public UILabel[] PropNameLab;
    public UILabel[] AddPropLab;

    /// <summary>
    /// The orange and yellow arrays pair a name label and a value label at the same index.
    /// </summary>
    public UILabel[] OrangePropName;
    public UILabel[] OrangePropLab;
    public UILabel[] YellowPropName;
    public UILabel[] YellowPropLab;


    public DynamicTexture BookIcon;
    public UILabel BookVal;
    public UISprite BookBg;
    public UILabel BookName;
    public UISprite BookQualityIcon;
    public Transform bookTran;

    public DynamicTexture Res1Icon;
    public UILabel Res1Val;
    public UISprite Res1Bg;
    public UILabel Res1Name;
    public UISprite Res1QualityIcon;

    /// <summary>
    /// SetHasProtomeItem leaves exactly one of these two objects active.
    /// </summary>
    public GameObject NoProtomeObj;
    public GameObject CanProtomeObj;

    public NGUIButtonEvent BtnEvent;
    public UILabel NoProtomeHintL;
    public UILabel NoProtomeHintR;




    void Awake()
    {

    }

    void Start()
    {

    }

    void Update()
    {

    }
    /// <summary>
    /// Type 0 fills the book slot and any other type fills the Res1 slot. Quality is mapped as in
    /// SetQuality, but an unknown value keeps box1_bg through the empty default branch.
    /// </summary>
    public void SetRes(int type,string num,string name,string icon,int quality)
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
                break;
        }




        if (type == 0)
        {
            BookVal.text = num;
            // The width is read after the text is set, so the background spans the new string plus
            // 10 units.
            BookBg.width = BookVal.width + 10;
            BookName.text = name;
            BookIcon.SetTexture(icon);
            BookQualityIcon.spriteName = backStr;
        }
        else
        {
            Res1Val.text = num;
            // Same 10-unit padding as the book slot.
            Res1Bg.width = Res1Val.width + 10;
            Res1Name.text = name;
            Res1Icon.SetTexture(icon);
            Res1QualityIcon.spriteName = backStr;
        }
        
    }
    /// <summary>
    /// Applies the given scale directly to the book slot transform.
    /// </summary>
    public void SetBookScale(Vector3 scale)
    {
        bookTran.localScale = scale;
    }
  
    public void SetHasProtomeItem(bool hasItem)
    {
        if (hasItem)
        {
            CanProtomeObj.SetActive(true);
            NoProtomeObj.SetActive(false);
        }
        else
        {
            CanProtomeObj.SetActive(false);
            NoProtomeObj.SetActive(true);
        }
      
    }


    /// <summary>
    /// Level 0 hides the badge: empty text and a disabled background. Otherwise the background is
    /// the label width plus 15, so a label 20 wide gives 35.
    /// </summary>
    public void SetLevel(int lv)
    {
        if (lv == 0)
        {
            CurLevelLab.text = string.Empty;
            CurLevelBg.enabled = false;
        }
        else
        {
            CurLevelLab.text = lv + "";
            CurLevelBg.enabled = true;
            CurLevelBg.width = CurLevelLab.width + 15;
        }
    }
    /// <summary>
    /// Same rule as SetLevel, applied to the next-item badge.
    /// </summary>
    public void SetNextLevel(int lv)
    {
        if (lv == 0)
        {
            NextLevelLab.text = string.Empty;
            NextLevelBg.enabled = false;
        }
        else
        {
            NextLevelLab.text = lv + "";
            NextLevelBg.enabled = true;
            NextLevelBg.width = NextLevelLab.width + 15;
        }
    }

    public void SetIcon(string icon)
    {
        CurItemIcon.SetTexture(icon);
    }
    /// <summary>
    /// Unknown quality values fall back to box1_bg.
    /// </summary>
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
        CurBg.spriteName = backStr;
    }

    public void SetNextIcon(string icon)
    {
        NextItemIcon.SetTexture(icon);
    }
    /// <summary>
    /// Same quality mapping as SetQuality, applied to the next item's frame.
    /// </summary>
    public void SetNextQuality(int quality)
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
        NextBg.spriteName = backStr;
    }


    /// <summary>
    /// The name background gets 60 units of padding beyond the label width.
    /// </summary>
    public void SetName(string name)
    {
        CurNameLab.text = name;
        CurNameBg.width = CurNameLab.width + 60;
    }

    /// <summary>
    /// The index must be valid in all three arrays. The added value is shown exactly as given, with
    /// no counting animation.
    /// </summary>
    public void SetProp(int index, string name, string prop, string addProp)
    {
        PropLab[index].text = prop;
        PropNameLab[index].text = name;
        AddPropLab[index].text = addProp;
    }
    /// <summary>
    /// The index must be valid in both orange arrays; SetYellowProp has the same rule for its pair.
    /// </summary>
    public void SetOrangeProp(int index, string name,  string prop)
    {
        OrangePropName[index].text = name;
        OrangePropLab[index].text = prop;
    }
    public void SetYellowProp(int index, string name, string prop)
    {
        YellowPropName[index].text = name;
        YellowPropLab[index].text = prop;
    }
    /// <summary>
    /// Enables or disables the promote button through NGUIButtonEvent.ButtonEnable.
    /// </summary>
    public void SetCanPromote(bool isEnable)
    {
        BtnEvent.ButtonEnable = isEnable;
    }
  
}
