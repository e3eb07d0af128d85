using UnityEngine;

/// <summary>
/// The banner that shows what the boss shouts.
/// </summary>
public class BossShout : MonoBehaviour
{
    public static BossShout Instance = null;

    public UILabel Shout;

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
