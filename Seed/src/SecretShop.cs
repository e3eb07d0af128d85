using UnityEngine;

/// <summary>
/// The view of the "SecretShop" prefab: the item cells (a click buys) and the time the shop stays.
/// </summary>
public class SecretShop : MonoBehaviour
{
	public static SecretShop Instance = null;

	public ShopObjsController objCot;
	public UILabel timeLab;

	void Awake()
	{
		Instance = this;
		objCot.EventName = "SecretShop_Buy";
	}
}
