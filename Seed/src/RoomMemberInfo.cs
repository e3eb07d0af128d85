using UnityEngine;

/// <summary>
/// The view of the "MemberInfo" prefab: what may be done with a room member tapped in a room.
/// Only a member of the player's own server can be added as a friend.
/// </summary>
public class RoomMemberInfo : MonoBehaviour
{
    public enum State
    {
        MarsterAndSameServer,
        MarsterAndDifferentServer,
        NonMasterAndSameServer
    }

    public static RoomMemberInfo Instance = null;

    public GameObject friendButton;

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

    public void SetState(State state)
    {
        friendButton.SetActive(state != State.MarsterAndDifferentServer);
    }
}
