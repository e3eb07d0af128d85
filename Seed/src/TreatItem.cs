/*
 * Holds the widgets of one item cell and offers setters that hide a sprite or label when given an
 * empty string, and that write a zero count or cost as blank text instead of "0".
 */
using UnityEngine;

public class TreatItem : MonoBehaviour
{
	public int		id;
	public UISprite LockBg;		//未解锁
	public UISprite Icon;		//img

	public UILabel  Cost;		//花费神树值
	public UILabel  Count;		///拥有数量
	public UILabel	Desc;		//描述
	public UILabel  Coin;		//魔石值
	public UISprite CostBg;
	public UISprite nextIcon;	//下级育种阵图标
	public UISprite Icon2;		//育种洞窟图标
	public GameObject Item;		//育种黑暗洞窟物品
	public GameObject TenButton;//10次育种按钮
    public GameObject CoinObj;
	public GameObject Effect;	//育种物品特效NEW

	public void SetIcon(string iconName)
	{
		// Disabling the sprite leaves its previous spriteName in place.
		if (string.Empty == iconName)
		{
			Icon.enabled = false;
		}
		else
		{
			Icon.spriteName = iconName;
			Icon.enabled = true;
		}
	}

	public void SetIcon2(string iconName)
	{
		if (string.Empty == iconName)
		{
			Icon2.enabled = false;
		}
		else
		{
			Icon2.spriteName = iconName;
			Icon2.enabled = true;
		}
	}
	/// <summary>
	/// Both the GameObject and the sprite component are switched, so showing it again works
	/// whichever of the two was turned off.
	/// </summary>
	public void SetNextIcon(bool bShow)
	{
		if(bShow)
		{
			nextIcon.gameObject.SetActive(true);
			nextIcon.enabled = true;
		}else
		{
			nextIcon.gameObject.SetActive(false);
			nextIcon.enabled = false;
		}
	}
	public void SetDesc(string desc)
	{
		if (string.Empty == desc)
		{
			Desc.enabled = false;
		}
		else
		{
			Desc.text = desc;
			Desc.enabled = true;
		}
	}

	public void SetCount(int val)
	{
		if (val == 0)
		{
			Count.text = string.Empty;
			return;
		}
		Count.text = val.ToString();
	}

	public void SetCost(int val)
	{
		if (val == 0)
		{
			Cost.text = string.Empty;
			return;
		}
		Cost.text = val.ToString();
	}

	/// <summary>
	/// Only this component's enabled flag changes; the child widgets and the GameObject stay as
	/// they are.
	/// </summary>
	public void SetState(bool bActive)
	{
		if (bActive)
			this.enabled = true;
		else
			this.enabled = false;
	}
}
