/*
 * Builds one record card's entry grid by cloning the hidden CopyItem template per entry, filling
 * its count, background texture and name children, and growing the card background as rows are
 * added.
 */
using System.Collections.Generic;
using UnityEngine;

public class SamsaraItem : MonoBehaviour
{
    private const float Width = 290;
    private const float Height = 80;

    public UILabel Title;
    public GameObject CopyItem;
    public UISprite Bg;
    public UILabel name;

    private List<GameObject> itemlist = new List<GameObject>();

	void Awake ()
    {
        CopyItem.transform.localScale = Vector3.zero;
    }

    void Start()
    {

    }

    /// <summary>
    /// 添加一个新的物品
    /// </summary>
    /// <param name="num">数量</param>
    /// <param name="bg">背景图片</param>
    public void AddItem(string num, string bg, string name)
    {
        int i = itemlist.Count;
        GameObject item = Instantiate(CopyItem) as GameObject;
        item.transform.parent = CopyItem.transform.parent;
        item.transform.localScale = new Vector3(1, 1, 1);
        // Five columns 72.5 apart from -145 to 145, each row 80 lower: entry 7 goes to column 2,
        // row 1, at x 0 and one row below the template.
        item.transform.localPosition = new Vector3((-145f + (i % 5) * (145f - 72.5f)), CopyItem.transform.localPosition.y - Height * (i / 5), 0);
        item.transform.FindChild("count").GetComponent<UILabel>().text = num;
        item.transform.FindChild("bg").GetComponent<DynamicTexture>().SetTexture(bg);
        item.transform.FindChild("name").GetComponent<UILabel>().text = name;
        // The background grows once each time entry 5, 10 and so on opens a new row.
        if (i > 0 && i % 5 == 0)
        {
            Bg.height += 80;
        }
        itemlist.Add(item);
    }
}
