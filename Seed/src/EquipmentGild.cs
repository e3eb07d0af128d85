using UnityEngine;

/// <summary>
/// The gild panel: a tab per equipment slot with its gild level and a mark when it can be
/// gilded, and the chosen slot's piece, level and costs.
/// </summary>
public class EquipmentGild : MonoBehaviour
{
    public UILabel[] tabNameLab = new UILabel[6];
    public UILabel[] tabLvLab = new UILabel[6];
    public Transform[] tabTipTra = new Transform[6];
    public NGUIButtonEvent[] tabBtn = new NGUIButtonEvent[6];
    public DynamicTexture icon;
    public UILabel nameLab;
    public UILabel lvLab;
    public Transform maxTra;
    public EquipmentCostItems costItems;

    /// <summary>
    /// Tab index is the slot's position type minus one.
    /// </summary>
    public void SetTab(int index, string name, int lv, bool canGild)
    {
        tabNameLab[index].text = name;
        tabBtn[index].EventName = "Equipment_GildTab";
        tabBtn[index].Tag = index.ToString();
        SetTabLevel(index, lv);
        tabTipTra[index].localScale = canGild ? Vector3.one : Vector3.zero;
    }

    public void SetTabLevel(int index, int lv)
    {
        tabLvLab[index].text = lv.ToString();
    }

    public void SetInfo(string iconName, string name, int lv, bool isMax)
    {
        icon.SetTexture(iconName);
        nameLab.text = name;
        lvLab.text = lv.ToString();
        maxTra.localScale = isMax ? Vector3.one : Vector3.zero;
    }
}
