using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The boss team room: room number, member rows (cloned from roleCopy, each sending
/// BossTeam_roleTips with its role id), the tips of a chosen member whose buttons carry that id,
/// the chat lines, the start and ready buttons and the stamina bar.
/// </summary>
public class BossTeam : MonoBehaviour
{
    public static BossTeam Instance = null;

    public UILabel roomNo;
    public GameObject roleCopy;
    public GameObject messageCopy;
    public GameObject roleTips;
    public NGUIButtonEvent addFriendBtn;
    public NGUIButtonEvent kickRoleBtn;
    public NGUIButtonEvent moveMasterBtn;
    public GameObject buttonStart;
    public GameObject buttonReady;
    public UILabel progressLabel;
    public UISprite progressBar;

    private List<GameObject> roles = new List<GameObject>();
    private List<long> roleIds = new List<long>();
    private List<GameObject> messages = new List<GameObject>();

    void Awake()
    {
        Instance = this;
        roleCopy.SetActive(false);
        messageCopy.SetActive(false);
        roleTips.SetActive(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void setRoomNo(string no)
    {
        roomNo.text = no;
    }

    /// <summary>
    /// Rows stack down from the template 100 apart; the master's and the ready flags show as set.
    /// </summary>
    public void addRole(long roleId, string icon, string name, string level, bool master, bool ready)
    {
        GameObject row = Instantiate(roleCopy) as GameObject;
        row.transform.parent = roleCopy.transform.parent;
        row.transform.localScale = Vector3.one;
        row.transform.localPosition = roleCopy.transform.localPosition + new Vector3(0, -100 * roles.Count, 0);
        row.SetActive(true);
        row.transform.FindChild("icon").GetComponent<UISprite>().spriteName = icon;
        row.transform.FindChild("name").GetComponent<UILabel>().text = name;
        row.transform.FindChild("level").GetComponent<UILabel>().text = level;
        row.transform.FindChild("master").gameObject.SetActive(master);
        row.transform.FindChild("ready").gameObject.SetActive(ready);
        NGUIButtonEvent click = row.GetComponent<NGUIButtonEvent>();
        click.EventName = "BossTeam_roleTips";
        click.Tag = roleId.ToString();
        roles.Add(row);
        roleIds.Add(roleId);
    }

    public void clearRole()
    {
        foreach (GameObject row in roles)
        {
            Destroy(row);
        }
        roles.Clear();
        roleIds.Clear();
        closeToleTips();
    }

    /// <summary>
    /// -1 when no member row has that id.
    /// </summary>
    public int getRoleIndexById(long roleId)
    {
        return roleIds.IndexOf(roleId);
    }

    /// <summary>
    /// Opens the tips of the member at index; its buttons then act on that member.
    /// </summary>
    public void clickRole(int index)
    {
        if (index < 0 || index >= roleIds.Count)
        {
            return;
        }
        string id = roleIds[index].ToString();
        addFriendBtn.Tag = id;
        kickRoleBtn.Tag = id;
        moveMasterBtn.Tag = id;
        roleTips.SetActive(true);
    }

    public void closeToleTips()
    {
        roleTips.SetActive(false);
    }

    /// <summary>
    /// Chat lines stack down from the template 30 apart, as "name: message".
    /// </summary>
    public void createMessage(string name, string message)
    {
        GameObject line = Instantiate(messageCopy) as GameObject;
        line.transform.parent = messageCopy.transform.parent;
        line.transform.localScale = Vector3.one;
        line.SetActive(true);
        line.GetComponent<UILabel>().text = name + ": " + message;
        messages.Add(line);
        placeMessages();
    }

    public void removeMessage(int index)
    {
        if (index < messages.Count)
        {
            Destroy(messages[index]);
            messages.RemoveAt(index);
            placeMessages();
        }
    }

    private void placeMessages()
    {
        for (int i = 0; i < messages.Count; i++)
        {
            messages[i].transform.localPosition = messageCopy.transform.localPosition + new Vector3(0, -30 * i, 0);
        }
    }

    /// <summary>
    /// The master gets the start button; the ready button shows while ready is true (the member
    /// has not readied yet).
    /// </summary>
    public void setSelfMaster(bool master, bool ready)
    {
        buttonStart.SetActive(master);
        buttonReady.SetActive(ready);
    }

    public void setButtonStartActive(bool active)
    {
        buttonStart.SetActive(active);
    }

    public void setButtonReadyActive(bool active)
    {
        buttonReady.SetActive(active);
    }

    /// <summary>
    /// Shows "current/max" and fills the bar by that share, full at most.
    /// </summary>
    public void setProgressLabel(int current, int max)
    {
        progressLabel.text = current + "/" + max;
        progressBar.fillAmount = max > 0 ? Mathf.Min(1f, (float)current / max) : 0f;
    }
}
