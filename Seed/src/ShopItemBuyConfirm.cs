using UnityEngine;

/// <summary>
/// The view of the "ShopItemBuyConfirm" prefab: the item, the total price and the count as its
/// tens and units digits.
/// </summary>
public class ShopItemBuyConfirm : MonoBehaviour
{
	public static ShopItemBuyConfirm Instance = null;

	public UILabel nameLab;
	public DynamicTexture priceIcon;
	public UILabel priceLab;
	public UILabel unitLab;
	public UILabel decadeLab;

	void Awake()
	{
		Instance = this;
	}

	public void SetInfo(string itemName, string icon, int price)
	{
		nameLab.text = itemName;
		priceIcon.SetTexture(icon);
		priceLab.text = price.ToString();
	}

	public void setunitNum(int num)
	{
		unitLab.text = num.ToString();
	}

	public void setdecadeNum(int num)
	{
		decadeLab.text = num.ToString();
	}
}
