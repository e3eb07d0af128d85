/*
 * Reward slot that picks a background sprite from an equipment quality and shows at most one of
 * its effect objects.
 */
using UnityEngine;

public class SamsaraRewardItem : MonoBehaviour {
    public UILabel itemname;
    public UILabel title;
    public DynamicTexture icon;
    public UISprite bg;
    public UILabel num;
    public Transform[] effect=new Transform[5];

    void Start() {
    }

    void Update() {

    }

    public void SetQuality(int quality) {
        string bgText = "box1_bg";
        // Quality is cast to EquipQuality_E; normal through yellow map to box1_bg up to box6_bg,
        // and any value outside those cases falls back to box1_bg.
        switch ((EquipmentCommon.EquipQuality_E)quality) {
            case EquipmentCommon.EquipQuality_E.normal: {
                    bgText = "box1_bg";
                    break;
                }
            case EquipmentCommon.EquipQuality_E.green: {
                    bgText = "box2_bg";
                    break;
                }

            case EquipmentCommon.EquipQuality_E.blue: {
                    bgText = "box3_bg";
                    break;
                }

            case EquipmentCommon.EquipQuality_E.purple: {
                    bgText = "box4_bg";
                    break;
                }

            case EquipmentCommon.EquipQuality_E.orange: {
                    bgText = "box5_bg";
                    break;
                }
            case EquipmentCommon.EquipQuality_E.yellow: {
                    bgText = "box6_bg";
                    break;
                }
            default:
                bgText = "box1_bg";
                break;
        }
        bg.spriteName = bgText;
    }

    public void SetEffect(int id) {
        // Turns on only effect[id] and turns every other one off; an id outside the array, such as
        // -1, hides all of them.
        for (int i = 0; i < effect.Length; i++) {
            if (i==id) {
                effect[i].gameObject.SetActive(true);
            } else {
                effect[i].gameObject.SetActive(false);
            }
        }
    }
}
