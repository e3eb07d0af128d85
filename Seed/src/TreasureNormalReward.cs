using UnityEngine;

/// <summary>
/// Inspector references for a regular reward line, drawn with an atlas sprite.
/// </summary>
public class TreasureNormalReward : MonoBehaviour
{
	public UILabel Name;//名称
	public UILabel Num;//数量
	public UISprite Icon;//图标
}
