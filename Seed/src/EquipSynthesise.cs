/*
 * Fills an equipment synthesis panel: current and next names, indexed resource icons and frames,
 * the upgraded item's icon, frame and count, and a type badge. Sprite and texture names come from
 * the caller; nothing is mapped here.
 */
using UnityEngine;

public class EquipSynthesise : MonoBehaviour
{
    public UILabel NameLab;
    public UILabel NextNameLab;
    public DynamicTexture[] ResIcon;
    public UISprite[] ResIconBg;
    public DynamicTexture UpIcon;
    public UISprite UpIconBg;
    public UILabel UpNum;

    public UISprite typeBg;
    public UILabel typeName;

    void Awake()
    {

    }

    void Start()
    {

    }

    void Update()
    {

    }


    public void SetName(string name)
    {
        NameLab.text = name;
    }
    public void SetNextName(string name)
    {
        NextNameLab.text = name;
    }

    /// <summary>
    /// The index must be within ResIcon. ResIconBg is set separately through SetResIconBg.
    /// </summary>
    public void SetResIcon(int index,string icon)
    {
        ResIcon[index].SetTexture(icon);
    }
    public void SetResIconBg(int index, string iconBg)
    {
        ResIconBg[index].spriteName = iconBg;
    }
    public void SetUpIcon(string icon)
    {
        UpIcon.SetTexture(icon);

    }
    public void SetUpIconBg(string iconBg)
    {
        UpIconBg.spriteName = iconBg;
    }
    public void SetUpNum(int num)
    {
        UpNum.text = num+"";
    }


    /// <summary>
    /// The badge background follows the label width plus 55 units.
    /// </summary>
    public void SetTypeName(string name)
    {
        typeName.text = name;
        typeBg.width =typeName.width + 55;
    }





}
