/*
 * One row of a scrollable jewel list. Setters fill in its icon, name, quality frame, tip marker
 * and three rank sprites. Its touch handlers turn a release into a click event that carries the
 * row's Id, and they pass drags to the shared EquipJewelItems list. A drag sets isDrag, so the
 * release that ends the drag is dropped instead of counted as a click. Clicks also pass through
 * NGUICommonTools.sNextClickTime, a static time gate shared with other code, so releases less than
 * 0.3 seconds of real time apart send only one event.
 */
using UnityEngine;

public class EquipJewelItem : MonoBehaviour
{
    /// <summary>
    /// Row index assigned by EquipJewelItems.CreateItems. It stays -1 until then and is sent as
    /// text with each click.
    /// </summary>
    public int Id = -1;
    public DynamicTexture Icon;
    public UISprite bg;
    /// <summary>
    /// Three sprites indexed 0 to 2. SetStarLevel writes all three whenever it changes anything, so
    /// the array needs at least three entries.
    /// </summary>
    public UISprite[] starBg;
    public UILabel NameLab;
    /// <summary>
    /// Set by OnDrag and cleared by the next OnPress, which then returns without doing anything
    /// else.
    /// </summary>
    bool isDrag = false;
    public Transform tipTra;

    /// <summary>
    /// NGUI calls this with true on touch down and false on release. Only a release that did not
    /// follow a drag can fire the click.
    /// </summary>
    void OnPress(bool pressed)
    {
        // The first press callback after a drag only clears the flag. When that callback is the
        // release, no click is sent.
        if (isDrag)
        {
            isDrag = false;
            return;
        }
        if (pressed)
        {
            return;
        }
        // Uses real time, so the gate keeps working when Time.timeScale is 0. Example: a click at
        // 10.0 s moves the gate to 10.3 s, so a release at 10.2 s is ignored and one at 10.4 s
        // fires.
        if (NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
        {
            // The Id goes out as a string, so row 3 sends "3".
            Seed.App.game.guiMgr.sendEvnet("Equip_Jewel_ClickItem", Id + "");
            NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
        }


    }


    /// <summary>
    /// Every ten levels add one filled icon: 1-10 show none, 11-20 one star, 21-30 two, 31-40
    /// three, then the same again with moons up to 70 and sunfires up to 100. 101-110 show one
    /// sunfire, and levels above 110 or below 1 change nothing, so the old sprites stay.
    /// </summary>
    public void SetStarLevel(int lv)
    {
        // Any level under 11, including zero and negative values, gives three empty star boxes.
        if (lv < 11)
        {
            starBg[0].spriteName = "qianghua_star_box";
            starBg[1].spriteName = "qianghua_star_box";
            starBg[2].spriteName = "qianghua_star_box";
        }
        else if (lv > 10 && lv < 21)
        {
            starBg[0].spriteName = "qianghua_star";
            starBg[1].spriteName = "qianghua_star_box";
            starBg[2].spriteName = "qianghua_star_box";
        }
        else if (lv > 20 && lv < 31)
        {
            starBg[0].spriteName = "qianghua_star";
            starBg[1].spriteName = "qianghua_star";
            starBg[2].spriteName = "qianghua_star_box";
        }
        else if (lv > 30 && lv < 41)
        {
            starBg[0].spriteName = "qianghua_star";
            starBg[1].spriteName = "qianghua_star";
            starBg[2].spriteName = "qianghua_star";
        }
        else if (lv > 40 && lv < 51)
        {
            starBg[0].spriteName = "qianghua_moon";
            starBg[1].spriteName = "qianghua_moon_box";
            starBg[2].spriteName = "qianghua_moon_box";
        }
        else if (lv > 50 && lv < 61)
        {
            starBg[0].spriteName = "qianghua_moon";
            starBg[1].spriteName = "qianghua_moon";
            starBg[2].spriteName = "qianghua_moon_box";
        }
        else if (lv > 60 && lv < 71)
        {
            starBg[0].spriteName = "qianghua_moon";
            starBg[1].spriteName = "qianghua_moon";
            starBg[2].spriteName = "qianghua_moon";
        }
        else if (lv > 70 && lv < 81)
        {
            starBg[0].spriteName = "qianghua_sunfire";
            starBg[1].spriteName = "qianghua_sunfire_box";
            starBg[2].spriteName = "qianghua_sunfire_box";
        }
        else if (lv > 80 && lv < 91)
        {
            starBg[0].spriteName = "qianghua_sunfire";
            starBg[1].spriteName = "qianghua_sunfire";
            starBg[2].spriteName = "qianghua_sunfire_box";
        }
        else if (lv > 90 && lv < 101)
        {
            starBg[0].spriteName = "qianghua_sunfire";
            starBg[1].spriteName = "qianghua_sunfire";
            starBg[2].spriteName = "qianghua_sunfire";
        }
        else if (lv > 100 && lv < 111)
        {
            starBg[0].spriteName = "qianghua_sunfire";
            starBg[1].spriteName = "qianghua_sunfire_box";
            starBg[2].spriteName = "qianghua_sunfire_box";
        }
      




    }
    public void SetIcon(string icon)
    {
        Icon.SetTexture(icon);
    }
    public void SetName(string name)
    {
        NameLab.text = name;
    }
    /// <summary>
    /// Shows or hides the tip marker by scale, one or zero, instead of deactivating it. Any other
    /// scale set in the scene is overwritten.
    /// </summary>
    public void SetTip(bool hadTip)
    {
        if (hadTip)
        {
            tipTra.localScale= Vector3.one;
        }
        else
        {
            tipTra.localScale = Vector3.zero;
        }
    }
    /// <summary>
    /// Casts the number to EquipmentCommon.EquipQuality_E and picks one of six frame sprites,
    /// box1_bg to box6_bg. Values outside the named cases fall back to box1_bg.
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
        bg.spriteName = backStr;

      
    }
  
 
    /// <summary>
    /// The row does not move itself. It forwards the delta to the list singleton, so
    /// EquipJewelItems must have run Awake first or Instance is null.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        isDrag = true;
        EquipJewelItems.Instance.OnDrag(delta);
    }
}
