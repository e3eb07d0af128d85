using UnityEngine;

/// <summary>
/// The view of the "SinglePveMap" prefab: the stage map pages, dragged sideways between minX and
/// 0, and the flag that marks the chosen stage.
/// </summary>
public class SinglePveMap : MonoBehaviour
{
    public static SinglePveMap Instance = null;

    public Transform mapTra;
    public Transform selectFlag;
    public float minX = 0f;

    /// <summary>
    /// Set while the map is being dragged, so the release of a drag opens no stage; the screens
    /// the map opens clear it.
    /// </summary>
    public bool moveFlag = false;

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

    public void OnDrag(Vector2 delta)
    {
        moveFlag = true;
        Vector3 pos = mapTra.localPosition;
        mapTra.localPosition = new Vector3(Mathf.Clamp(pos.x + delta.x, minX, 0f), pos.y, pos.z);
    }
}
