/*
 * Purchase dialog holding a title, details, money transform and cost reward, published through a
 * static Instance.
 */
using UnityEngine;

public class PurchaseDialog : MonoBehaviour {
	
	public UILabel Title;
	public UILabel Details;
	public Transform Money;
	public TreasureNormalReward Cost;

	public static PurchaseDialog Instance = null;
	void Awake()
	{
		PurchaseDialog.Instance = this;
	}
}
