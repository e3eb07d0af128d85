/*
 * Holds the name, icon, cost label and quality frame of the jewel upgrade panel, and exposes the
 * last awakened instance through the static Instance. Only the quality frame is filled in here;
 * the other fields are written by outside code.
 */
using UnityEngine;

public class EquipJewelUp : MonoBehaviour
{
    public static EquipJewelUp Instance = null;
    public UILabel Namelabel;
    public DynamicTexture Icon;
    public UILabel CostNumLab;
    public UISprite qualityBg;



    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Maps quality to box1_bg through box6_bg. An unknown value keeps the initial box1_bg, because
    /// the default branch leaves it unchanged.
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
                break;
        }
        qualityBg.spriteName = backStr;
    }
}
