/*
 * Fills in a reward popup reached through the static Instance: title, icon, a quality-coloured
 * frame and indexed property labels. A type switch chooses between showing the item box or only
 * the info block.
 */
using System.Xml.Serialization;
using UnityEngine;

public class AwardTip : MonoBehaviour
{
	public static AwardTip Instance = null;
	public UILabel Title;
	public DynamicTexture Icon;
	public UISprite IconBg;
	public UILabel ItemName;
	public UILabel[] AwardProp;
	public Transform ItemTran;
	public Transform InfoTran;

	void Awake()
	{
		Instance = this;
	}

	public void SetTitle(string title)
	{
		Title.text = title;
	}

	public void SetIcon(string icon)
	{
		Icon.SetTexture(icon);
	}

	public void SetAwardProp( int index,string prop )
	{
		// index must be within AwardProp's length.
		AwardProp[index].text = prop;
	}
	
	
	public void SetAwardType(int type)
	{
		// Type 1 shows the item box with the info block at its origin; type 2 hides the box and
		// moves the info block 115 to the left; other values leave the layout unchanged.
		switch (type)
		{
		    case 1:
			    ItemTran.localScale = Vector3.one;
			    InfoTran.localPosition = Vector3.zero;
				break;
		    case 2:
			    ItemTran.localScale = Vector3.zero;
			    InfoTran.localPosition = new Vector3(-115, 0, 0);
				break;
		}
	}

	public void SetQuality(int quality)
    {
        string spriteName = "box1_bg";
        // Maps quality to frame sprites box1_bg through box6_bg; unknown values fall back to
        // box1_bg.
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
                spriteName = "box1_bg";
				break;
        }
        IconBg.spriteName = spriteName;
	}

}
