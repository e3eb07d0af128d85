using UnityEngine;

/// <summary>
/// The view of the "SinglePveMap" prefab: the stage map pages, dragged sideways between minX and
/// 0, their stage nodes and the flag that marks the chosen stage.
/// </summary>
public class SinglePveMap : MonoBehaviour
{
    public static SinglePveMap Instance = null;

    public Transform mapTra;
    public Transform selectFlag;
    public float minX = 0f;
    /// <summary>
    /// The hidden stage node every stage's node is cloned from.
    /// </summary>
    public SinglePveMapItem mapItem;
    public float itemSpace = 200f;

    /// <summary>
    /// Set while the map is being dragged, so the release of a drag opens no stage; the screens
    /// the map opens clear it.
    /// </summary>
    public bool moveFlag = false;

    void Awake()
    {
        Instance = this;
        mapItem.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// The node of stage mapId at place index of the map, named after the stage; a touch sends
    /// SinglePveMap_stage with the stage's id.
    /// </summary>
    public SinglePveMapItem AddItem(int index, int mapId)
    {
        GameObject obj = Instantiate(mapItem.gameObject) as GameObject;
        obj.name = mapId.ToString();
        obj.transform.parent = mapTra;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = new Vector3(index * itemSpace, 0f, 0f);
        obj.SetActive(true);
        obj.GetComponent<NGUIButtonEvent>().EventName = "SinglePveMap_stage";
        return obj.GetComponent<SinglePveMapItem>();
    }

    public void OnDrag(Vector2 delta)
    {
        moveFlag = true;
        Vector3 pos = mapTra.localPosition;
        mapTra.localPosition = new Vector3(Mathf.Clamp(pos.x + delta.x, minX, 0f), pos.y, pos.z);
    }
}
