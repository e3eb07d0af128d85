using UnityEngine;

/// <summary>
/// The star chart screen: the word souls held, the chosen chart and star with its properties,
/// the next orange reward and the training panel.
/// </summary>
public class Constellation : MonoBehaviour
{
    public static Constellation Instance = null;

    public UILabel soulLab;
    public UILabel chartLab;
    public UILabel starLab;
    public UILabel propLab;
    public UILabel orangeLab;
    public Transform diligenceTran;
    public UILabel diligenceLab;

    void Awake()
    {
        Instance = this;
    }
}
