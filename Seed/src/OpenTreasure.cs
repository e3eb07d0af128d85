using UnityEngine;

/// <summary>
/// The view of the "OpenTreasure" prefab: the activity, the prices, the free marks of the diamond
/// and resource draws, the free time and the draws left before the lucky prize.
/// </summary>
public class OpenTreasure : MonoBehaviour
{
	public static OpenTreasure Instance = null;

	public DynamicTexture basePic;
	public UILabel nameLab;
	public UILabel timeLab;
	public UILabel summaryLab;
	public UILabel describeLab;
	public UILabel itemsLab;
	public UILabel onePriceLab;
	public UILabel tenPriceLab;
	public UILabel freeTimeLab;
	public UILabel luckLab;
	public UILabel resLab;
	public GameObject freeMark;
	public GameObject resFreeMark;

	void Awake()
	{
		Instance = this;
	}

	public void SetIsFree(bool free)
	{
		freeMark.SetActive(free);
	}

	public void SetIsResFree(bool free)
	{
		resFreeMark.SetActive(free);
	}
}
