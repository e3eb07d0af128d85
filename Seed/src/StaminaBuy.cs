/*
 * Holds the stamina-purchase panel's labels and objects for other code to fill, and exposes the
 * most recently awakened instance through a static field.
 */
using UnityEngine;

public class StaminaBuy : MonoBehaviour
{
	public static StaminaBuy Instance = null;
	private void Awake()
	{
		Instance = this;
	}
	public GameObject OkObj;
	public GameObject VipObj;
	public GameObject VipAddObj;
	public Transform hintTran;
	public UILabel coinLab;
	public UILabel staminaLab;
	public UILabel limitLab;
	public UILabel nextVipLab;
	public UILabel nextLimitLab;
	public UILabel num;
	public UILabel desc;
	public UILabel desc2;
	public UILabel instruction;
	/// <summary>
	/// Shows exactly one of the two objects: the VIP object when true, otherwise the OK object.
	/// </summary>
	public void ShowVip(bool isShowVip)
	{
		if (isShowVip)
		{
			VipObj.SetActive(true);
			OkObj.SetActive(false);
		}
		else
		{
			VipObj.SetActive(false);
			OkObj.SetActive(true);
		}
	}
}
