using UnityEngine;

/// <summary>
/// The label over a team room door in town: owner, member count and the stage's level; it follows
/// its door.
/// </summary>
public class CounterpartDoorInfo : MonoBehaviour
{
    public UILabel playerName;
    public UILabel roomMember;
    public UILabel customLevel;

    private Transform door;

    public void setInfoUI(GameObject target)
    {
        door = target.transform;
        LateUpdate();
    }

    public void setRoomMember(int count)
    {
        roomMember.text = count.ToString();
    }

    public void setPlayerName(string name)
    {
        playerName.text = name;
    }

    public void setCustomLevel(string text)
    {
        customLevel.text = text;
    }

    void LateUpdate()
    {
        if (door != null)
        {
            transform.position = door.position + new Vector3(0f, 3f, 0f);
        }
    }
}
