/*
 * Lists announcement titles as buttons cloned from a hidden template, and Show puts a chosen
 * announcement's title and text on screen. Each cloned button carries the announcement index as
 * its event tag, so the select handler knows which announcement was tapped.
 */
using UnityEngine;

/// <summary>
/// The sign-in server's announcements: a tab per title, the chosen one's title and text.
/// </summary>
public class DynamicAnnouncement : MonoBehaviour
{
    public static DynamicAnnouncement Instance = null;

    public UIGrid titleGrid;
    public GameObject titleItem;
    public UILabel titleLab;
    public UILabel contentLab;

    void Awake()
    {
        Instance = this;
        titleItem.SetActive(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void AddTitle(string title, string index)
    {
        GameObject item = (GameObject)Instantiate(titleItem);
        item.name = index;
        // Reparenting keeps the world scale, so the local scale is reset to one; repositionNow
        // then makes the grid lay out the new tab.
        item.transform.parent = titleGrid.transform;
        item.transform.localScale = Vector3.one;
        item.SetActive(true);
        item.transform.Find("name").GetComponent<UILabel>().text = title;
        NGUIButtonEvent evt = item.GetComponent<NGUIButtonEvent>();
        evt.EventName = "DynamicAnnouncement_select";
        evt.Tag = index;
        titleGrid.repositionNow = true;
    }

    public void Show(string title, string content)
    {
        titleLab.text = title;
        contentLab.text = content;
    }
}
