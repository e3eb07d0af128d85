using UnityEngine;

/// <summary>
/// The view of the "NewPackage" prefab: the rewards and the recharge, take and taken buttons.
/// </summary>
public class NewPackage : MonoBehaviour
{
	public static NewPackage Instance = null;

	public UILabel rewardLab;
	public GameObject rechargeBtn;
	public GameObject receiveBtn;
	public GameObject receivedMark;

	void Awake()
	{
		Instance = this;
	}
}
