/*
 * Shows one reward slot: an icon texture, a count prefixed with "x" (so "5" shows as "x5"), a name
 * label, a chip marker, a background sprite and an optional rarity sprite.
 */
using UnityEngine;

public class CounterpartRewardItem : MonoBehaviour 
{
	public DynamicTexture Icon;
	public UILabel Num;
	public UILabel Name;
	public GameObject Chip;

	public UISprite bg;

	public UISprite rareIcon;

	
	public void setIcon(string iconName)
	{
		Icon.SetTexture(iconName);
	}
	
	public void setName(string name)
	{
		Name.text = name;
	}
	
	public void setNum(string num)
	{
		Num.text = "x" + num;
	}
	
	public void setChip(bool active)
	{
		Chip.SetActive(active);
	}
	
	public void SetRare(string rare)
	{
		// A null or empty rarity hides the rarity sprite instead of assigning a sprite name.
		if(string.IsNullOrEmpty(rare))
		{
			rareIcon.enabled = false;
		}
		else
		{
			rareIcon.enabled = true;
			rareIcon.spriteName = rare;
		}
	}

	public void SetBg(string bgName)
	{
		bg.spriteName = bgName;
	}
}
