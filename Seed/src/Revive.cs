using UnityEngine;

/// <summary>
/// The revive screen: give up or revive, and the seconds left to choose.
/// </summary>
public class Revive : MonoBehaviour
{
    public static Revive Instance = null;
    public UILabel ReviveRemainTime;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
