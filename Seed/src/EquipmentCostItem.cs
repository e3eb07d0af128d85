/*
 * Displays one cost slot. It shows an icon texture, a background sprite chosen from a quality
 * code, and a label that compares the owned amount against the required amount.
 */
using UnityEngine;

public class EquipmentCostItem : MonoBehaviour {

    public int Id = -1;
    public DynamicTexture icon;
    public UILabel costLabel;
    public UISprite bg;
    public NGUIButtonEvent clickCostItem;

	void Start () {
	
	}
	
	void Update () {
	
	}

    public void SetIcon(string name)
    {
        icon.SetTexture(name);
    }

    public void SetQuality(int quality)
    {
        // Codes 1 to 6 map to box1_bg through box6_bg. Any other code, such as 0 or 7, falls back
        // to box1_bg.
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
                qualityStr = "box1_bg";
                break;
        }
        bg.spriteName = qualityStr;
    }

    public void SetLabel(int curNum, int costNum)
    {
        if (curNum >= costNum)
        {
            costLabel.text = curNum + "/" + costNum;
        }
        else if (curNum < costNum)
        {
            // NGUI colour tags turn only the owned amount red. Owned 3 of 5 gives [FF0000]3[-]/5,
            // while owned 5 of 5 gives plain 5/5.
            costLabel.text = "[FF0000]" + curNum + "[-]/" + costNum;
        }
    }






}
