using UnityEngine;

/// <summary>
/// The lucky-draw reels: one RunnerLine per digit of the gold won; status counts the reels that
/// have stopped.
/// </summary>
public class LuckyRunner : MonoBehaviour
{
    public static LuckyRunner Instance = null;
    public RunnerLine[] lines = new RunnerLine[0];
    public UILabel countLab;
    public UILabel positionLab;
    public UILabel goldLab;
    public int status = 0;

    void Awake()
    {
        Instance = this;
    }
}
