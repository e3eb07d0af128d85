/*
 * Drives one bag slot: icon, count, a quality frame with a rarity badge, upgrade arrow, chip
 * marker, in-use marker and highlight effect. Callers set each part separately, and ClearInfo
 * returns the slot to its blank look. Drags on the slot are passed to the bag's object controller.
 */
using System.Xml.Serialization;
using UnityEngine;
using Seed;

public class BagItem : MonoBehaviour
{
    public DynamicTexture icon;
    public UISprite bg;
    public UISprite upTag;
    public UISprite chipTag;
    public UILabel numlabel;
    public int ItemID;
    public GameObject effectObj;

    public UISprite rareIcon;
    public UILabel rareLabel;

    /// <summary>
    /// 正在使用的图标
    /// </summary>
    public GameObject usingEquipIcon;

    /// <summary>
    /// Localised rarity names, looked up once for each slot instance; ShowRare indexes them by
    /// quality minus 2.
    /// </summary>
    string[] rareName = { Seed.ToolHelper.GetLanguage("irregularity"), Seed.ToolHelper.GetLanguage("regular"), Seed.ToolHelper.GetLanguage("excellendt"), Seed.ToolHelper.GetLanguage("epic"), Seed.ToolHelper.GetLanguage("legend")};

    void ShowRare(int quality)
    {
        rareIcon.enabled = true;
        rareIcon.gameObject.SetActive(true);
        rareIcon.spriteName = "icon_rare" + quality;
        // quality must be 2 to 6 or the lookup throws; 2 gives the first name.
        rareLabel.text = rareName[quality - 2];
    }

    public void HideRare()
    {
        rareIcon.gameObject.SetActive(false);
    }

    /// <summary>
    /// 使用标识
    /// </summary>
    public void SetUseEquip(bool isUsing)
    {
        usingEquipIcon.SetActive(isUsing);
    }

   
    public void ClearInfo()
    {
        HideRare();
        SetUseEquip(false);
        // An empty texture name blanks the icon, and the blank frame sprite replaces any quality
        // frame.
        icon.SetTexture(string.Empty);
        numlabel.text = string.Empty;
        bg.spriteName = "box1_bg_blank";
        upTag.enabled = false;
        chipTag.enabled = false;
        SetEffect(false);
    }

	public void SetIcon(string iconName)
	{
        // An empty name deactivates the icon and chip objects instead of loading a texture.
        if (!string.IsNullOrEmpty(iconName))
        {
            icon.SetTexture(iconName);
        }
        else
        {
            icon.gameObject.SetActive(false);
            chipTag.gameObject.SetActive(false);
        }
	}

	public void SetNum(int val,int needCompoundNum = 0)
	{
		// Zero shows nothing; otherwise 5 shows as x5, or as 5/10 progress when needCompoundNum is
		// 10.
		if(0 == val)
		{
            numlabel.text = string.Empty;
			return;
		}
        if (0 == needCompoundNum)
        {
            numlabel.text = "x" + val.ToString();
        }
        else
        {
            numlabel.text = val.ToString() + "/" + needCompoundNum.ToString();
        }
	}

	public void SetQuality(int quality)
    {
        string spriteName = "box1_bg";
        switch ((EquipmentCommon.EquipQuality_E)quality)
        {
			case EquipmentCommon.EquipQuality_E.normal:
                spriteName = "box1_bg";
				rareIcon.enabled = false;
				HideRare();
                break;
			case EquipmentCommon.EquipQuality_E.green:
                spriteName = "box2_bg";
				ShowRare(quality);
                break;
			case EquipmentCommon.EquipQuality_E.blue:
                spriteName = "box3_bg";
				ShowRare(quality);
                break;
			case EquipmentCommon.EquipQuality_E.purple:
                spriteName = "box4_bg";
				ShowRare(quality);
                break;
			case EquipmentCommon.EquipQuality_E.orange:
                spriteName = "box5_bg";
				ShowRare(quality);
                break;
			case EquipmentCommon.EquipQuality_E.yellow:
                spriteName = "box6_bg";
				ShowRare(quality);
                break;
            default:
                spriteName = "box1_bg";
				HideRare();
				rareIcon.enabled = false;
				break;
        }
        bg.spriteName = spriteName;
		// Runs after the switch, so the rarity badge ends hidden for normal or unknown quality.
		if (spriteName == "box1_bg")
			HideRare();
	}

	public void SetUpTag(int tag)
	{
        upTag.enabled = true;
		string tagName = string.Empty;
		// Tags 1 and 2 select the two arrow sprites; any other tag disables the arrow and clears
		// its sprite name.
		switch(tag)
		{
		case 1:
			tagName = "arrow_01";
			break;
		case 2:
			tagName = "arrow_02";
			break;
		default:
			upTag.enabled = false;
			break;
		}
		upTag.spriteName = tagName;
	}

    public void IsChip(bool isChip)
    {
        chipTag.enabled = isChip;
    }

    public void SetEffect(bool isEnable)
    {
        effectObj.SetActive(isEnable);
    }

    void OnDrag(Vector2 delta)
    {
        // Drags are passed to the bag list only when a bag exists and no guide step is running.
        if (Bag.Instance != null && !Seed.App.game.guideMgr.isProcessing)
        {
            Bag.Instance.bagObjsController.OnDrag(delta);
        }
    }
}
