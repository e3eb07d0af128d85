/*
 * Builds and tears down two runtime lists on one panel: a grid of rival entries and a column of
 * text records. Each entry is a clone of a hidden template, RivalCopy or RecordCopy, placed under
 * that template's parent. Its offset comes from its place in the list, so a Clear call must come
 * before refilling, or new clones land after the old ones. Other code reaches the panel through
 * the static Instance and reads rivals back by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class WantedList : MonoBehaviour
{
    public UILabel Denource;                                    // 钻石

    public UILabel Information_nickname;                        // 昵称
    public UILabel Information_career;                          // 职业
    public UILabel Information_level;                           // 等级
    public UILabel Information_vip;                             // vip等级

    public UILabel Statistics_rank;                             // 排行
    public UILabel Statistics_win;                              // 胜利
    public UILabel Statistics_histroy;                          // 历史最高
    public UILabel Statistics_times;                            // 探查次数
    public UILabel cooltimetitle;                               // 探查冷却 
    public UILabel Recover;                                     // 购买次数回复倒计时
    public UILabel Challenge;                                   // 挑战次数

    public Transform Trans_Purchase;                            // 购买次数显示隐藏层
    public Transform Vip;
    public UILabel Purchase_price;                              // 花钻

    public Transform Model;                                     // 模型

    /// <summary>
    /// Set in Awake to the panel that last awoke; it stays null until then.
    /// </summary>
    public static WantedList Instance = null;

    public GameObject RivalCopy;
    public GameObject RecordCopy;

    private List<WantedListVivalItem> rivallist = new List<WantedListVivalItem>();
    private List<WantedListRecordItem> recordlist = new List<WantedListRecordItem>();

    void Awake()
    {
        Instance = this;

        // Templates are shrunk to zero scale, not deactivated, so they stay invisible but remain
        // usable by Instantiate; each clone gets scale 1 back.
        RivalCopy.transform.localScale = Vector3.zero;
        RecordCopy.transform.localScale = Vector3.zero;
    }

    // Use this for initialization
    void Start()
    {
    }

    public void AddRival(long id, string name, string icon, string vip, string rank,string level)
    {
        // The index comes from the current count, so positions restart at the template after
        // ClearRivals.
        int index = rivallist.Count;
        GameObject go = GameObject.Instantiate(this.RivalCopy) as GameObject;
        go.transform.parent = RivalCopy.transform.parent;
        go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // Grid of three columns 303 apart and rows 100 down; e.g. index 4 gives column 4%3=1 and
        // row 4/3=1, so template x+303 and y-100.
        go.transform.localPosition = new Vector3(RivalCopy.transform.localPosition.x+index%3*303, RivalCopy.transform.localPosition.y + index / 3 * -100, 0.0f);

        WantedListVivalItem item = go.GetComponent<WantedListVivalItem>();
        item.Id = id;
        item.Icon.spriteName = icon;
        item.NickName.text = name;
        item.Rank.text = rank;
        item.Level.text = level;
        
        // Renames the clone's GameObject to item0, item1 and so on.
        item.name = "item" + index;

        rivallist.Add(item);
    }

    public void ClearRivals()
    {
        for (int i = 0, iter = this.rivallist.Count; i < iter; ++i)
        {
            // Object.Destroy takes effect at the end of the frame, but the list is emptied at
            // once, so the next AddRival starts again at index 0.
            GameObject.Destroy(rivallist[i].gameObject);
        }
        this.rivallist.Clear();
    }

    public void AddRecord(string msg)
    {
        int index = recordlist.Count;
        GameObject go = GameObject.Instantiate(this.RecordCopy) as GameObject;
        go.transform.parent = RecordCopy.transform.parent;
        go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // Records stack downward 40 units apart from the template; the third record (index 2) sits
        // at y-80.
        go.transform.localPosition = new Vector3(RecordCopy.transform.localPosition.x, RecordCopy.transform.localPosition.y-(index*40), 0.0f);

        WantedListRecordItem item = go.GetComponent<WantedListRecordItem>();

        item.details.text = msg;

        recordlist.Add(item);
    }

    public void ClearRecords()
    {
        for (int i = 0, iter = this.recordlist.Count; i < iter; ++i)
        {
            GameObject.Destroy(recordlist[i].gameObject);
        }
        this.recordlist.Clear();
    }

    public WantedListVivalItem GetItemByIndex(int index) {
        // Indexes at or past Count return null; a negative index reaches the list indexer, which
        // throws.
        if (index < this.rivallist.Count) {
            return this.rivallist[index];
        }
        return null;
    }

    public int GetWantedListVivalCount()
    {
        return this.rivallist.Count;
    }
}
