using UnityEngine;

/// <summary>
/// The world boss rewards after the fight: one row per reward (cloned from itemCopy, 90 apart),
/// the damage done and the ranking.
/// </summary>
public class BossBattle : MonoBehaviour
{
    public static BossBattle Instance = null;

    public GameObject itemCopy;
    public UILabel desc;
    public UILabel rank;

    private int count = 0;

    void Awake()
    {
        Instance = this;
        itemCopy.SetActive(false);
        rank.text = string.Empty;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// A boss box row carries its box id as its button's tag (0 for other rewards).
    /// </summary>
    public void AddItem(string icon, string itemDesc, string name, string num, int boxId)
    {
        GameObject row = Instantiate(itemCopy) as GameObject;
        row.transform.parent = itemCopy.transform.parent;
        row.transform.localScale = Vector3.one;
        row.transform.localPosition = itemCopy.transform.localPosition + new Vector3(0, -90 * count, 0);
        row.SetActive(true);
        row.transform.FindChild("icon").GetComponent<DynamicTexture>().SetTexture(icon);
        row.transform.FindChild("desc").GetComponent<UILabel>().text = itemDesc;
        row.transform.FindChild("name").GetComponent<UILabel>().text = name;
        row.transform.FindChild("num").GetComponent<UILabel>().text = num;
        row.GetComponent<NGUIButtonEvent>().Tag = boxId.ToString();
        count++;
    }
}
