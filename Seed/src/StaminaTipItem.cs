/*
 * One tip entry with a name, icon, count and click event, whose background sprite is picked by
 * quality and which lights at most one of its effect transforms.
 */
using UnityEngine;

public class StaminaTipItem : MonoBehaviour
{
	public UILabel itemname;
	public DynamicTexture icon;
	public UISprite bg;
	public UILabel num;
	public NGUIButtonEvent evt;
	public Transform[] effect = new Transform[5];
	public int itemId;
	private void Start()
	{
	}
	private void Update()
	{
	}
	/// <summary>
	/// Maps a quality number onto one of six background sprite names; any value outside the named
	/// qualities falls back to the first, the same as normal.
	/// </summary>
	public void SetQuality(int quality)
	{
		string text = "box1_bg";
		switch ((EquipmentCommon.EquipQuality_E)quality)
		{
		case EquipmentCommon.EquipQuality_E.normal:
			text = "box1_bg";
			break;
		case EquipmentCommon.EquipQuality_E.green:
			text = "box2_bg";
			break;
		case EquipmentCommon.EquipQuality_E.blue:
			text = "box3_bg";
			break;
		case EquipmentCommon.EquipQuality_E.purple:
			text = "box4_bg";
			break;
		case EquipmentCommon.EquipQuality_E.orange:
			text = "box5_bg";
			break;
		case EquipmentCommon.EquipQuality_E.yellow:
			text = "box6_bg";
			break;
		default:
			text = "box1_bg";
			break;
		}
		this.bg.spriteName = text;
	}
	/// <summary>
	/// Activates only the effect whose index equals id and hides the rest, so an id outside the
	/// array, such as -1, hides them all; every slot must be assigned, since a null entry throws.
	/// </summary>
	public void SetEffect(int id)
	{
		for (int i = 0; i < this.effect.Length; i++)
		{
			if (i == id)
			{
				this.effect[i].gameObject.SetActive(true);
			}
			else
			{
				this.effect[i].gameObject.SetActive(false);
			}
		}
	}
}
