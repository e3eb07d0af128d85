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
        // Each reel turns round the digits 0 to 9, one cell each.
        foreach (RunnerLine line in lines)
        {
            line.svCtl.loop = true;
            for (int i = 0; i < 10; i++)
            {
                GameObject cell = new GameObject(i.ToString());
                cell.AddComponent<UILabel>().text = i.ToString();
                cell.transform.parent = line.svCtl.transform;
                line.svCtl.addItem(cell.transform, false);
            }
        }
    }
}
