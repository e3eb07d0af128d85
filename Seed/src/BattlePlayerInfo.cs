using UnityEngine;

/// <summary>
/// The player's panel in a fight; its auto-revive box mirrors the one of the revive prompt.
/// </summary>
public class BattlePlayerInfo : MonoBehaviour
{
    public static BattlePlayerInfo Instance = null;

    public UIToggle autoRevive;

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
