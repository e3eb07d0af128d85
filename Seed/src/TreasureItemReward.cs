using UnityEngine;

/// <summary>
/// Inspector references for one prize entry in a treasure activity.
/// </summary>
public class TreasureItemReward : MonoBehaviour
{
	public DynamicTexture Icon;//图标
	public UILabel Num;//数量
	public UILabel Name; //奖品品名
}
