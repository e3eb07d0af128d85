using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One room in the room list: its name, members against its size, stamina cost and the members'
/// heads. An empty RoomId marks a free slot, which hides. A tap asks to enter the room by its
/// label.
/// </summary>
public class RoomItemController : MonoBehaviour
{
    public GameObject content;
    public UILabel nameLabel;
    public UILabel peopleLabel;
    public UILabel staminaLabel;
    public List<UISprite> models = new List<UISprite>();

    public string RoomLabelId = string.Empty;

    private string roomId = string.Empty;
    private int currentPeople;
    private int maxPeople;
    private int stamina;

    public string RoomId
    {
        get { return roomId; }
        set
        {
            roomId = value;
            content.SetActive(!string.IsNullOrEmpty(value));
        }
    }

    public string Name
    {
        get { return nameLabel.text; }
        set { nameLabel.text = value; }
    }

    public int CurrentPeople
    {
        get { return currentPeople; }
        set
        {
            currentPeople = value;
            peopleLabel.text = currentPeople + "/" + maxPeople;
        }
    }

    public int MaxPeople
    {
        get { return maxPeople; }
        set
        {
            maxPeople = value;
            peopleLabel.text = currentPeople + "/" + maxPeople;
        }
    }

    /// <summary>
    /// 0 costs nothing and hides the cost.
    /// </summary>
    public int Stamina
    {
        get { return stamina; }
        set
        {
            stamina = value;
            staminaLabel.text = value > 0 ? value.ToString() : string.Empty;
        }
    }

    /// <summary>
    /// Member index's head, from the member's career.
    /// </summary>
    public void setModel(int index, int career)
    {
        if (index < models.Count)
        {
            models[index].spriteName = Seed.CommonTools.GetHeadIcon(career);
        }
    }

    void OnClick()
    {
        if (RoomListController.Instance.clickRoomItem != null)
        {
            RoomListController.Instance.clickRoomItem(RoomLabelId);
        }
    }
}
