/*
 * Styles one ranking reward slot: SetQuality picks the frame sprite for an equipment quality, and
 * SetEffect lights one of the effect objects.
 */
using UnityEngine;

public class WantedRankingItem : MonoBehaviour
{
    public DynamicTexture icon;

    public UISprite bg;

    public UILabel numLab;

    public Transform[] effect = new Transform[5];

    public void SetQuality(int quality)
    {
        #region
        string texname = "box1_bg";
        // Qualities normal through yellow map in order to box1_bg through box6_bg; any other value
        // falls back to box1_bg.
        switch ((EquipmentCommon.EquipQuality_E)quality)
        {
            case EquipmentCommon.EquipQuality_E.normal:
                texname = "box1_bg";
                break;
            case EquipmentCommon.EquipQuality_E.green:
                texname = "box2_bg";
                break;
            case EquipmentCommon.EquipQuality_E.blue:
                texname = "box3_bg";
                break;
            case EquipmentCommon.EquipQuality_E.purple:
                texname = "box4_bg";
                break;
            case EquipmentCommon.EquipQuality_E.orange:
                texname = "box5_bg";
                break;
            case EquipmentCommon.EquipQuality_E.yellow:
                texname = "box6_bg";
                break;
            default:
                texname = "box1_bg";
                break;
        }

        bg.spriteName = texname;
        #endregion
    }

    public void SetEffect(int id)
    {
        // Only effect[id] ends up active; an id outside 0..Length-1 leaves every effect off. Every
        // slot must be assigned, since each one is dereferenced.
        for (int i = 0; i < effect.Length; i++)
        {
            if(i == id)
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
