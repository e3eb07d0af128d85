using UnityEngine;

/// <summary>
/// The server list: tabs on the left (the fixed "commonly" tab 0, then one per group of servers),
/// on the right the commonly used and recommended servers (tab 0) or a group's servers. A row
/// shows a server's name, state and maintenance mark and sends ServerUI_server with its id.
/// </summary>
public class ServerUI : MonoBehaviour
{
    public static ServerUI Instance = null;

    public GameObject commonlyTab;
    public UIGrid tagGrid;
    public GameObject tagItem;
    public GameObject commonlyPanel;
    public UIGrid commonlyGrid;
    public UIGrid recommendGrid;
    public GameObject ordinaryPanel;
    public UIGrid ordinaryGrid;
    public GameObject serverItem;

    void Awake()
    {
        Instance = this;
        // As the prefab holds them: the lists inside their panels.
        commonlyGrid.transform.parent = commonlyPanel.transform;
        recommendGrid.transform.parent = commonlyPanel.transform;
        ordinaryGrid.transform.parent = ordinaryPanel.transform;
        tagItem.SetActive(false);
        serverItem.SetActive(false);
        SetButton(commonlyTab, "ServerUI_tab", "0");
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void AddCommonlyServer(string serverName, string maintainTexture, string statusName, string id, bool selected)
    {
        AddServer(commonlyGrid, serverName, maintainTexture, statusName, id, selected);
    }

    public void AddRecommendServer(string serverName, string maintainTexture, string statusName, string id, bool selected)
    {
        AddServer(recommendGrid, serverName, maintainTexture, statusName, id, selected);
    }

    public void AddOrdinaryServer(string serverName, string maintainTexture, string statusName, string id, bool selected)
    {
        AddServer(ordinaryGrid, serverName, maintainTexture, statusName, id, selected);
    }

    public void ClearOrdinaryServer()
    {
        while (ordinaryGrid.transform.childCount > 0)
        {
            DestroyImmediate(ordinaryGrid.transform.GetChild(0).gameObject);
        }
    }

    public void AddTag(string tagName, string tag, bool selected)
    {
        GameObject item = AddItem(tagItem, tagGrid, tag, "ServerUI_tab");
        item.transform.Find("name").GetComponent<UILabel>().text = tagName + " " + tag;
        item.transform.Find("select").gameObject.SetActive(selected);
    }

    /// <summary>
    /// Marks the tab at index: 0 is the commonly tab, then the group tabs in the order added.
    /// </summary>
    public void SelectTag(int index)
    {
        commonlyTab.transform.Find("select").gameObject.SetActive(index == 0);
        int i = 1;
        foreach (Transform item in tagGrid.transform)
        {
            item.Find("select").gameObject.SetActive(i++ == index);
        }
    }

    /// <summary>
    /// Shows the commonly and recommended lists (the commonly one only when there are used
    /// servers) or a group's list, marking its row at index when no row is marked yet.
    /// </summary>
    public void InitSelectItem(bool commonly, bool noHistory, int index)
    {
        commonlyPanel.SetActive(commonly);
        ordinaryPanel.SetActive(!commonly);
        commonlyGrid.gameObject.SetActive(!noHistory);
        UIGrid grid = !commonly ? ordinaryGrid : noHistory ? recommendGrid : commonlyGrid;
        bool marked = false;
        foreach (Transform row in grid.transform)
        {
            marked |= row.Find("select").gameObject.activeSelf;
        }
        if (!marked && index < grid.transform.childCount)
        {
            grid.transform.GetChild(index).Find("select").gameObject.SetActive(true);
        }
        grid.repositionNow = true;
    }

    void AddServer(UIGrid grid, string serverName, string maintainTexture, string statusName, string id, bool selected)
    {
        GameObject row = AddItem(serverItem, grid, id, "ServerUI_server");
        row.transform.Find("name").GetComponent<UILabel>().text = serverName;
        row.transform.Find("status").GetComponent<UILabel>().text = statusName;
        row.transform.Find("maintain").GetComponent<UISprite>().spriteName = maintainTexture;
        row.transform.Find("select").gameObject.SetActive(selected);
    }

    GameObject AddItem(GameObject template, UIGrid grid, string tag, string eventName)
    {
        GameObject item = (GameObject)Instantiate(template);
        item.name = tag;
        item.transform.parent = grid.transform;
        item.transform.localScale = Vector3.one;
        item.SetActive(true);
        SetButton(item, eventName, tag);
        grid.repositionNow = true;
        return item;
    }

    static void SetButton(GameObject button, string eventName, string tag)
    {
        NGUIButtonEvent evt = button.GetComponent<NGUIButtonEvent>();
        evt.EventName = eventName;
        evt.Tag = tag;
    }
}
