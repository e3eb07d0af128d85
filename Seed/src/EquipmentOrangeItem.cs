/*
 * A single tappable row in a scrolling equipment list that shows an icon, a name, a quality
 * background and three strength markers. A finished tap becomes a GUI event that carries the row's
 * Id. Drags go to the list container's static Instance, and they also mark the press so that the
 * release ending the drag is not read as a tap. Taps share one cooldown,
 * NGUICommonTools.sNextClickTime, with other item types.
 */
using UnityEngine;
public class EquipmentOrangeItem : MonoBehaviour
{
    /// <summary>
    /// 图标
    /// </summary>
    public DynamicTexture Icon;
    /// <summary>
    /// 背景
    /// </summary>
    public UISprite bg;
    /// <summary>
    /// 星星背景
    /// </summary>
    public UISprite[] starBg;
    /// <summary>
    /// 名字
    /// </summary>
    public UILabel NameLab;
    /// <summary>
    /// id
    /// </summary>
    public int Id = -1;
    /// <summary>
    /// 是否拖拽
    /// </summary>
    private bool isDrag = false;

    /// <summary>
    /// 装备橙装按钮
    /// </summary>
    /// <param name="pressed"></param>
    void OnPress(bool pressed)
    {
        // NGUI calls OnPress(true) when the touch goes down and OnPress(false) when it is
        // released. If OnDrag ran in between, this release is swallowed and the flag is cleared,
        // so scrolling the list never selects a row.
        if (isDrag)
        {
            isDrag = false;
            return;
        }
        if (pressed == false)
        {
            // The cooldown is a shared static, so any tap within 0.3 seconds of the last accepted
            // one is dropped. For example, taps at 10.0s and 10.2s produce one event.
            if (NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
            {
                // The Id is the index set by EquipmentOrangeItems.CreateItems, or -1 if it was
                // never set. It is sent as a string, so the receiver of
                // "Equipment_ClickOrangeItem" must parse it back.
                Seed.App.game.guiMgr.sendEvnet("Equipment_ClickOrangeItem", Id.ToString());
                NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
            }
        }
    }

    /// <summary>
    /// 设置强化等级
    /// </summary>
    /// <param name="lv"></param>
    public void SetStarLevel(int lv)
    {
        // Levels map to markers in tiers of ten, and each tier fills one more slot. Levels up to
        // 10 show three empty star boxes, 11–40 fill star slots, 41–70 moon slots and 71–100
        // sunfire slots. Levels 101–110 show one sunfire and two boxes. For example, lv 55 fails
        // lv < 51 and passes lv < 61, giving two moons and one empty moon box. Levels of 111 or
        // more match no branch and leave the sprites unchanged. starBg needs at least three
        // entries.
        if (lv < 11)
        {
            starBg[0].spriteName = "qianghua_star_box";
            starBg[1].spriteName = "qianghua_star_box";
            starBg[2].spriteName = "qianghua_star_box";
            return;
        }
        if (lv < 21)
        {
            starBg[0].spriteName = "qianghua_star";
            starBg[1].spriteName = "qianghua_star_box";
            starBg[2].spriteName = "qianghua_star_box";
            return;
        }
        if (lv < 31)
        {
            starBg[0].spriteName = "qianghua_star";
            starBg[1].spriteName = "qianghua_star";
            starBg[2].spriteName = "qianghua_star_box";
            return;
        }
        if (lv < 41)
        {
            starBg[0].spriteName = "qianghua_star";
            starBg[1].spriteName = "qianghua_star";
            starBg[2].spriteName = "qianghua_star";
            return;
        }
        if (lv < 51)
        {
            starBg[0].spriteName = "qianghua_moon";
            starBg[1].spriteName = "qianghua_moon_box";
            starBg[2].spriteName = "qianghua_moon_box";
            return;
        }
        if (lv < 61)
        {
            starBg[0].spriteName = "qianghua_moon";
            starBg[1].spriteName = "qianghua_moon";
            starBg[2].spriteName = "qianghua_moon_box";
            return;
        }
        if (lv < 71)
        {
            starBg[0].spriteName = "qianghua_moon";
            starBg[1].spriteName = "qianghua_moon";
            starBg[2].spriteName = "qianghua_moon";
            return;
        }
        if (lv < 81)
        {
            starBg[0].spriteName = "qianghua_sunfire";
            starBg[1].spriteName = "qianghua_sunfire_box";
            starBg[2].spriteName = "qianghua_sunfire_box";
            return;
        }
        if (lv < 91)
        {
            starBg[0].spriteName = "qianghua_sunfire";
            starBg[1].spriteName = "qianghua_sunfire";
            starBg[2].spriteName = "qianghua_sunfire_box";
            return;
        }
        if (lv < 101)
        {
            starBg[0].spriteName = "qianghua_sunfire";
            starBg[1].spriteName = "qianghua_sunfire";
            starBg[2].spriteName = "qianghua_sunfire";
            return;
        }
        if (lv < 111)
        {
            starBg[0].spriteName = "qianghua_sunfire";
            starBg[1].spriteName = "qianghua_sunfire_box";
            starBg[2].spriteName = "qianghua_sunfire_box";
            return;
        }
    }

    /// <summary>
    /// The raw int is cast to EquipQuality_E, and normal through yellow map to box1_bg through
    /// box6_bg. Any value outside those six keeps the box1_bg set before the switch.
    /// </summary>
    public void SetQuality(int quality)
    {
        string spriteName = "box1_bg";
        switch ((EquipmentCommon.EquipQuality_E)quality)
        {
            case EquipmentCommon.EquipQuality_E.normal:
                spriteName = "box1_bg";
                break;
            case EquipmentCommon.EquipQuality_E.green:
                spriteName = "box2_bg";
                break;
            case EquipmentCommon.EquipQuality_E.blue:
                spriteName = "box3_bg";
                break;
            case EquipmentCommon.EquipQuality_E.purple:
                spriteName = "box4_bg";
                break;
            case EquipmentCommon.EquipQuality_E.orange:
                spriteName = "box5_bg";
                break;
            case EquipmentCommon.EquipQuality_E.yellow:
                spriteName = "box6_bg";
                break;
            default:
                break;
        }
        bg.spriteName = spriteName;
    }
	
	public void SetIcon(string icon)
	{
		Icon.SetTexture(icon);
	}

    /// <summary>
    /// OnDrag arrives between the two OnPress calls, so setting the flag here is what lets OnPress
    /// discard the next release. The list's Awake must already have run, or Instance is null and
    /// this line throws.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        isDrag = true;
        EquipmentOrangeItems.Instance.OnDrag(delta);
    }

    public void SetName(string name)
    {
        NameLab.text = name;
    }
}
