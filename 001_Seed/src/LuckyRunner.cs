using UnityEngine;

/// <summary>
/// The lucky-draw reels; status counts the reels that have stopped.
/// </summary>
public class LuckyRunner : MonoBehaviour
{
    public static LuckyRunner Instance = null;
    public int status = 0;

    void Awake()
    {
        Instance = this;
    }
}
