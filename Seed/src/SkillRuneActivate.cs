/*
 * Singleton panel for rune activation; SetItemIconBg picks a background sprite for one icon slot
 * by career.
 */
using UnityEngine;

public class SkillRuneActivate : MonoBehaviour {

    public UISprite[] Icon;
    public UISprite[] IconBg;
    public UILabel odds;
    public DynamicTexture runeItemIcon;
    public UISprite runeItemIconBg;
    public UILabel itemNum;
   
    public static SkillRuneActivate Instance = null;
    void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// Careers 0 to 4 each map to one sprite name; any other value leaves the slot's sprite
    /// unchanged.
    /// </summary>
    public void SetItemIconBg(int index,int career)
    {
        switch (career)
        {
            case 0 :
                IconBg[index].spriteName = "hou_fuwen_bg_cool";
                break;
            case 1 :
                IconBg[index].spriteName = "hou_fuwen_bg";
                break;
            case 2:
                IconBg[index].spriteName = "hu_fuwen_bg";
                break;
            case 3:
                IconBg[index].spriteName = "tu_fuwen_bg";
                break;
            case 4:
                IconBg[index].spriteName = "niu_fuwen_bg";
                break;
            default: break;
        }
    }
}
