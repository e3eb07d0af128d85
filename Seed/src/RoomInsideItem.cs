using UnityEngine;

/// <summary>
/// One seat of a room: who sits there (ID -1 when empty), their looks, ready mark and master
/// mark. The seat's button carries "ID,seat index".
/// </summary>
public class RoomInsideItem : MonoBehaviour
{
    public GameObject content;
    public UISprite head;
    public UILabel nameLabel;
    public UILabel winNumLabel;
    public UILabel levelLabel;
    public UILabel fightLabel;
    public UILabel serverLabel;
    public GameObject masterObj;
    public GameObject mark_light;
    public GameObject selectObj;
    public Transform vip;
    public NGUIButtonEvent button;

    public int Index;
    /// <summary>
    /// The team the seat belongs to: the first half of the seats is side 0, the rest side 1.
    /// </summary>
    public int Side;
    public int Signal;

    private long id = -1;
    private int mark;
    private bool isMaster;
    private bool select;
    private int fightValue;

    public long ID
    {
        get { return id; }
        set
        {
            id = value;
            content.SetActive(value != -1);
            button.Tag = value.ToString() + "," + Index.ToString();
        }
    }

    public string HeadIcon
    {
        get { return head.spriteName; }
        set { head.spriteName = value; }
    }

    public string Name
    {
        get { return nameLabel.text; }
        set { nameLabel.text = value; }
    }

    public string WinNum
    {
        get { return winNumLabel.text; }
        set { winNumLabel.text = value; }
    }

    public string Level
    {
        get { return levelLabel.text; }
        set { levelLabel.text = value; }
    }

    public string Server
    {
        get { return serverLabel.text; }
        set { serverLabel.text = value; }
    }

    /// <summary>
    /// 0 not ready; any other value lights the ready mark.
    /// </summary>
    public int Mark
    {
        get { return mark; }
        set
        {
            mark = value;
            mark_light.SetActive(value != 0);
        }
    }

    public bool IsMaster
    {
        get { return isMaster; }
        set
        {
            isMaster = value;
            masterObj.SetActive(value);
        }
    }

    public bool Select
    {
        get { return select; }
        set
        {
            select = value;
            selectObj.SetActive(value);
        }
    }

    public int FightValue
    {
        get { return fightValue; }
        set
        {
            fightValue = value;
            fightLabel.text = value.ToString();
        }
    }
}
