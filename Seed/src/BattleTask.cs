using UnityEngine;

/// <summary>
/// The view of the "BattleTask" prefab: the goal panel of a single-player dungeon, with its own
/// camera child.
/// </summary>
public class BattleTask : MonoBehaviour
{
    public static BattleTask Instance = null;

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
