using UnityEngine;

/// <summary>
/// The view of the "RoomList" prefab: the room list screen's money labels and its list.
/// </summary>
public class RoomList : MonoBehaviour
{
    public static RoomList Instance = null;

    public UILabel Coin;
    public UILabel Diamind;
    public RoomListController listController;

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
