/*
 * One gem slot in a horizontally scrolling row. It shows an icon, a quality background and a
 * count. On a tap it sends Equipment_ClickDiamondItem, with its Id as text, through the GUI
 * manager. Drags go to the row container, which scrolls the whole strip.
 */
using UnityEngine;

public class EquipmentDiamondItem : MonoBehaviour {

    public int Id = -1;
    public DynamicTexture Icon;
    public UISprite qualityBg;
    public UILabel NumberLab;
    bool isDrag = false;

    private void OnPress(bool pressed)
    {
        // A drag sets isDrag, so the release that ends the drag is swallowed here: it clears the
        // flag instead of counting as a tap.
        if (isDrag)
        {
            isDrag = false;
            return;
        }
        if (pressed == true) return;

        // The next-click time is static on NGUICommonTools. Because of that, for 0.3 seconds after
        // a tap, any further tap on this item or any other item in the row is ignored.
        if (NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
        {
            Seed.App.game.guiMgr.sendEvnet("Equipment_ClickDiamondItem", Id.ToString());
            NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
        }
    }

    public void SetQuality(int quality)
    {
        string qualityStr = "box1_bg";
        switch ((EquipmentCommon.EquipQuality_E)quality)
        {
            case EquipmentCommon.EquipQuality_E.normal:
                qualityStr = "box1_bg";
                break;
            case EquipmentCommon.EquipQuality_E.green:
                qualityStr = "box2_bg";
                break;
            case EquipmentCommon.EquipQuality_E.blue:
                qualityStr = "box3_bg";
                break;
            case EquipmentCommon.EquipQuality_E.purple:
                qualityStr = "box4_bg";
                break;
            case EquipmentCommon.EquipQuality_E.orange:
                qualityStr = "box5_bg";
                break;
            case EquipmentCommon.EquipQuality_E.yellow:
                qualityStr = "box6_bg";
                break;
            default:
                break;
        }
        qualityBg.spriteName = qualityStr;

    }

    public void SetIcon(string icon)
    {
        Icon.SetTexture(icon);
    }

    public void SetNum(int num)
    {
        NumberLab.text = num.ToString();
    }

    void OnDrag(Vector2 delta)
    {
        isDrag = true;
        EquipmentDiamondItems.Instance.OnDrag(delta);
    }
}
