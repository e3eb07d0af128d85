using UnityEngine;

/// <summary>
/// One item cell of a shop: icon, quality frame, name, count, price, limit or discount, and the
/// button that buys it (tag: the shop id).
/// </summary>
public class ShopItem : MonoBehaviour
{
	public DynamicTexture icon;
	public UISprite quality;
	public UISprite fragment;
	public UILabel nameLab;
	public UILabel numLab;
	public DynamicTexture priceIcon;
	public UILabel priceLab;
	public UILabel restrictLab;
	public UILabel discountLab;
	public NGUIButtonEvent buttonEvent;

	public int shopId;

	public void SetInfo(ShopUIInfo.ItemUIInfo info, string eventName)
	{
		shopId = info.shopId;
		icon.SetTexture(info.iconName);
		quality.spriteName = info.itemQualityName;
		fragment.enabled = info.fragmentFlag;
		nameLab.text = info.itemName;
		numLab.text = info.itemNumb.ToString();
		priceIcon.SetTexture(info.resIconName);
		priceLab.text = info.price.ToString();
		// A discounted item shows its full price where the others show their limit.
		restrictLab.text = info.restrictTxt;
		discountLab.text = info.discount;
		discountLab.gameObject.SetActive(info.rType == ShopUIInfo.ItemUIInfo.restrictType.discount);
		buttonEvent.EventName = eventName;
		buttonEvent.Tag = info.shopId.ToString();
	}
}
