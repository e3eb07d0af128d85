using UnityEngine;

/// <summary>
/// The view of the "PassWin" prefab: what the won gate gave.
/// </summary>
public class PassWin : MonoBehaviour
{
    public static PassWin Instance = null;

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
