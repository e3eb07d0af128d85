/*
 * Drives one rune entry in a panel: icon, background and check sprites in parallel arrays are
 * addressed by the same slot index, one effect transform is moved onto whichever slot was clicked,
 * and the whole rune group can be hidden behind an opening hint.
 */
using UnityEngine;

/// <summary>
/// 符文子项
/// create:2015/1/8 11:29
/// </summary>
public class RuneItems : MonoBehaviour {
    public UISprite[] Icon;
    public UISprite[] IconBg;
    public UISprite[] checkBg;
    public UILabel instruction;
    public UILabel costLab;
    public UILabel btnLab;
    public Transform runesEffect;
    public Transform RuneTran;
    public UILabel runeOpenTran;
    public Transform activeBtn;
    public Transform disActiveBtn;
    public UILabel showLab;
    public UILabel cantShow;

    public void SetItemIcon(int index, string icon, bool isLock) {
        // A locked slot shows the shared lock sprite at 78 by 78; an unlocked slot shows its own
        // icon at half that size, 39 by 39.
        if (isLock) {
            Icon[index].spriteName = "fuwen_locked";
            Icon[index].width = 78;
            Icon[index].height = 78;
        } else {
            Icon[index].spriteName = icon;
            Icon[index].width = 39;
            Icon[index].height = 39;
        }
    }

    public void SetItemIconBg(int index, int career) {
        // Only career values 0 to 4 have a background; any other value leaves the current sprite
        // unchanged.
        switch (career) {
            case 0: IconBg[index].spriteName = "hou_fuwen_bg_cool"; break;
            case 1: IconBg[index].spriteName = "hou_fuwen_bg"; break;
            case 2: IconBg[index].spriteName = "hu_fuwen_bg"; break;
            case 3: IconBg[index].spriteName = "tu_fuwen_bg"; break;
            case 4: IconBg[index].spriteName = "niu_fuwen_bg"; break;
        }
    }

    public void SetCheck(int index,bool isEnable) {
        checkBg[index].enabled = isEnable;       
    }

    public void SetClickItemEffectByIndex(int index) {
        // The world position is copied, so the effect lands on the icon whatever its parent is.
        runesEffect.position = Icon[index].transform.position;
    }

    /// <summary>
    /// 设置符文的开启状态
    /// </summary>
    public void SetOpenRune(bool isOpen,string openHint) {
        this.RuneTran.localScale = isOpen ? Vector3.one: Vector3.zero;
        runeOpenTran.enabled = !isOpen;
        if (!isOpen) {
            runeOpenTran.text = openHint;
        }
    }
}
