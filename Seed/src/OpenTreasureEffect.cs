using UnityEngine;

/// <summary>
/// The view of the "OpenTreasureEffect" prefab: the prizes of the last draw.
/// </summary>
public class OpenTreasureEffect : MonoBehaviour
{
	public static OpenTreasureEffect Instance = null;

	public TreasureRewardList rewards;

	void Awake()
	{
		Instance = this;
	}
}
