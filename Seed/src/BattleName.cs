using UnityEngine;

/// <summary>
/// The fight's title (a tower floor, a dungeon stage) and its countdown.
/// </summary>
public class BattleName : MonoBehaviour
{
    public static BattleName Instance = null;

    public UILabel Name;
    public UILabel Time;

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
