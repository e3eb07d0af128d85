/*
 * Shows an equipment tip with an icon, a name, a quality frame and quality effects, of which
 * SetEffect leaves at most one active. itemid and the two button events are public fields for
 * outside code.
 */
using UnityEngine;

public class EquipTip : MonoBehaviour
{
    public DynamicTexture icon; 
    public UISprite bg;
    public UILabel Equipname;
    public int itemid;
    public GameObject effectobj;
    /// <summary>
    /// Five slots by default. The serialized size from the scene may differ, and SetEffect loops
    /// over whatever length is there.
    /// </summary>
    public Transform[] effect = new Transform[5];
    public NGUIButtonEvent EquipItemEvent;
    public NGUIButtonEvent EquipEvent;

    void Start()
    {

    }

    void Update()
    {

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
        bg.spriteName = backStr;
    }

    /// <summary>
    /// Activates effect[quality] and deactivates every other entry; quality 2 turns on index 2
    /// only. A value outside 0 to Length - 1 turns every effect off, and every slot must be
    /// assigned.
    /// </summary>
    public void SetEffect(int quality)
    {
        for (int i = 0; i < effect.Length; i++)
        {
            if (i == quality)
            {
                effect[i].gameObject.SetActive(true);
            }
            else
            {
                effect[i].gameObject.SetActive(false);
            }
        }
    }
}
