using UnityEngine;

/// <summary>
/// Blessing-tree screen; exposes its widgets through a static Instance for outside code to fill.
/// </summary>
public class GodTree : MonoBehaviour
{
    public static GodTree Instance = null;

    public UILabel treeLev;//神树等级
    public UILabel playerName;//玩家名称

    public BlessBarControl blessBarCtr;//祝福条
    public TreeBarControl treeBarCtr;//收获条
    public LogItemsControl logItemsCtr;//日志

    public DynamicTexture treeTex;//神树图片加载

    public Transform harvestBtnAct;//收获按钮 可点
    public Transform harvestBtnDisAct;//收获按钮 不可点
    public Transform blessBtnAct;//祝福按钮 可点
    public Transform blessBtnDisAct;//祝福按钮 不可点
    public Transform myTreeAct;//我的神树按钮 可点
    public Transform myTreeDisAct;//我的神树按钮 不可点
    public GameObject harvestEffect;//收获特效
    public GUIModel guiModel;//UI点出模型

    /// <summary>
    /// Write-only setters that go straight to the labels.
    /// </summary>
    public string TressLev{ set{ treeLev.text = value; } }
    public string PlayerName{ set{ playerName.text = value; } }

    void Awake () {
        Instance = this;
    }
    
    void Start () {
    }
    
    // Update is called once per frame
    void Update () {
    
    }
}
