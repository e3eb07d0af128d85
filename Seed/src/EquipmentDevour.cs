using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The refine (devour) panel: a tag per worn piece, the materials of the bag that can be fed, the
/// chosen piece with its refine marks and exp bar, and the bonus rows of its refine levels.
/// </summary>
public class EquipmentDevour : MonoBehaviour
{
    public static EquipmentDevour Instance = null;

    public Transform InfoTran;
    public UIPanelController equTagPanelCol;
    public UIPanelController resItemPanelCol;
    public UIPanelController addAttPanelCol;
    public GameObject tagCopy;
    public GameObject resItemCopy;
    public GameObject attCopy;
    public float tagHeight = 110f;
    public float resItemWidth = 100f;
    public float attHeight = 40f;

    public DynamicTexture selIcon;
    public UISprite selBg;
    public UILabel selName;
    public UISprite[] curDevourSpr = new UISprite[5];
    public UISprite[] nextDevourSpr = new UISprite[5];
    public UISlider expBar;
    public UILabel expLab;
    public UILabel coinLab;
    public UILabel addExpLab;
    public Transform maxTra;

    List<EquipmentDevourTag> tags = new List<EquipmentDevourTag>();
    List<EquipmentDevourResItem> resItems = new List<EquipmentDevourResItem>();
    List<EquipmentDevourAddAttribute> atts = new List<EquipmentDevourAddAttribute>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Replaces the copies in list with count new copies of copy, step apart.
    /// </summary>
    static void Build<T>(GameObject copy, List<T> list, int count, Vector3 step) where T : Component
    {
        for (int i = 0; i < list.Count; i++)
        {
            DestroyImmediate(list[i].gameObject);
        }
        list.Clear();
        for (int i = 0; i < count; i++)
        {
            GameObject go = Instantiate(copy) as GameObject;
            go.name = copy.name + "_" + i;
            go.transform.parent = copy.transform.parent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = copy.transform.localPosition + step * i;
            list.Add(go.GetComponent<T>());
        }
        copy.transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// Touching tag i sends "Equipment_DevourTag" with i.
    /// </summary>
    public void InitTag(List<EquipmentDevourUIInfo.Tag> list)
    {
        Build(tagCopy, tags, list.Count, new Vector3(0f, -tagHeight, 0f));
        for (int i = 0; i < list.Count; i++)
        {
            tags[i].buttonEvent.EventName = "Equipment_DevourTag";
            tags[i].SetBase(list[i].itemName, list[i].itemBg, list[i].itemIcon, i);
            tags[i].SetDevourTab(list[i].devourNameList);
            tags[i].SetStrengthTab(list[i].strengthLv);
        }
    }

    public void UpdateTagState(int tag, List<string> devourList)
    {
        tags[tag].SetDevourTab(devourList);
    }

    /// <summary>
    /// Material i sends "Equipment_DevourSelect" or "Equipment_DevourRemove" with i.
    /// </summary>
    public void InitResItem(List<EquipmentDevourUIInfo.ResItem> list)
    {
        Build(resItemCopy, resItems, list.Count, new Vector3(resItemWidth, 0f, 0f));
        for (int i = 0; i < list.Count; i++)
        {
            resItems[i].selectEvent.EventName = "Equipment_DevourSelect";
            resItems[i].removeEvent.EventName = "Equipment_DevourRemove";
            resItems[i].SetButtonId(i);
            resItems[i].SetBase(list[i].itemIcon, list[i].itemBg, list[i].isFragment, list[i].isUp);
            resItems[i].SetNumb(list[i].numb, list[i].isSelect);
        }
    }

    public void SetResItemState(int id, string numText, bool isSelect)
    {
        resItems[id].SetNumb(numText, isSelect);
    }

    public void InitAddAtt(List<EquipmentDevourUIInfo.Attribute> list)
    {
        Build(attCopy, atts, list.Count, new Vector3(0f, -attHeight, 0f));
        for (int i = 0; i < list.Count; i++)
        {
            atts[i].SetInfo(list[i].icon, list[i].numb, list[i].actValue, list[i].unActValue, list[i].isActive);
        }
    }

    /// <summary>
    /// The chosen piece (tag id): its refine marks now and at the next level, and its exp.
    /// </summary>
    public void ShowSelectInfo(string icon, string bg, List<string> curDevour, List<string> nextDevour, float barValue, string barStr, bool isLvMax, string name, int id)
    {
        selIcon.SetTexture(icon);
        selBg.spriteName = bg;
        selName.text = name;
        SetMarks(curDevourSpr, curDevour);
        SetMarks(nextDevourSpr, nextDevour);
        maxTra.localScale = isLvMax ? Vector3.one : Vector3.zero;
        SetBaseBarChangeOver(barValue, barStr);
    }

    static void SetMarks(UISprite[] sprites, List<string> names)
    {
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i].spriteName = i < names.Count ? names[i] : string.Empty;
        }
    }

    /// <summary>
    /// The exp the chosen materials would give, its coin cost and the exp of the one just added.
    /// </summary>
    public void SetBaseBarChange(float barValue, int coin, string barStr, int addExp)
    {
        expBar.value = barValue;
        expLab.text = barStr;
        coinLab.text = coin.ToString();
        addExpLab.text = addExp > 0 ? "+" + addExp : string.Empty;
    }

    /// <summary>
    /// The exp after a refine, with nothing chosen.
    /// </summary>
    public void SetBaseBarChangeOver(float barValue, string barStr)
    {
        SetBaseBarChange(barValue, 0, barStr, 0);
    }
}
