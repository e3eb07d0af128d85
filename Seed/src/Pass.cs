using UnityEngine;

/// <summary>
/// The view of the "Pass" prefab: the gate to attack next, the resets left and the reward last
/// received.
/// </summary>
public class Pass : MonoBehaviour
{
    public static Pass Instance = null;

    public UILabel gateLabel;
    public UILabel resetLabel;
    public TreasureRewardList rewards;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
