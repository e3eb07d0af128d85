using UnityEngine;

/// <summary>
/// The view of the "PetOpenTreasure" prefab: the activity, the prices, the free marks and free
/// times of the diamond and resource draws, the draws left before the lucky pet and the prizes.
/// </summary>
public class PetOpenTreasure : MonoBehaviour
{
	public static PetOpenTreasure Instance = null;

	public DynamicTexture basePic;
	public UILabel nameLab;
	public UILabel timeLab;
	public UILabel summaryLab;
	public UILabel describeLab;
	public UILabel onePriceLab;
	public UILabel tenPriceLab;
	public UILabel freeDiaLab;
	public UILabel freeResLab;
	public UILabel luckDiaLab;
	public UILabel luckResLab;
	public UILabel resLab;
	public UILabel powerLab;
	public GameObject diamondFreeMark;
	public GameObject resFreeMark;
	public TreasureRewardList rewards;

	void Awake()
	{
		Instance = this;
	}

	public void SetOneCostDiamondFree(bool free)
	{
		diamondFreeMark.SetActive(free);
	}

	public void SetOneCostResFree(bool free)
	{
		resFreeMark.SetActive(free);
	}
}
