/*
 * Report panel that clones its hidden template into a list of SamsaraReportItem entries, each
 * tagged with a network id, and lets callers switch which of an entry's state markers is visible
 * by that id; Awake publishes the component as the static Instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class SamsaraReport : MonoBehaviour
{
    private const float RewardWidth = 600;
    private const float RewardHeight = 80;
    public static SamsaraReport Instance = null;

    public GameObject CopyItem;

    private List<SamsaraReportItem> rewardlist = new List<SamsaraReportItem>();

    void Awake()
    {
        Instance = this;
        CopyItem.transform.localScale = Vector3.zero;
    }

    void Start()
    {
        
    }

    /// <summary>
    /// 设置品质奖励信息
    /// </summary>
    public void AddReward(int netId, string level, string num, string icon, int state)
    {
        int i = rewardlist.Count;
        GameObject item = Instantiate(CopyItem) as GameObject;
        item.transform.parent = CopyItem.transform.parent;
        item.transform.localScale = new Vector3(1, 1, 1);
        // Five entries per row 150 apart from x -300; the first five sit at y 80 and every later
        // entry at y -80, so entry 6 lands at (-150, -80).
        item.transform.localPosition = new Vector3((-300 + (i % 5) * RewardWidth / 4), (i / 5 == 0) ? RewardHeight : -RewardHeight, 0);
        SamsaraReportItem reportitem = item.GetComponent<SamsaraReportItem>();
        reportitem.NetId = netId;
        reportitem.Icon.SetTexture(icon);
        reportitem.Num.text = num;
        for (int j = 0, m = reportitem.Title.Length; j < m; j++)
        {
            reportitem.Title[j].text = level;
        }
        for (int j = 0, m = reportitem.Trans.Length; j < m; j++)
        {
            // Only the markers not chosen are zeroed; the chosen one keeps whatever scale the
            // template gave it.
            if (j != state)
            {
                reportitem.Trans[j].localScale = Vector3.zero;
            }
        }
        rewardlist.Add(reportitem);
    }

    public void SetState(int netId, int state)
    {
        for (int i = 0, m = rewardlist.Count; i < m; i++)
        {
            // Only the first entry with a matching id changes; an unknown id changes nothing.
            if (rewardlist[i].NetId == netId)
            {
                for (int j = 0, n = rewardlist[i].Trans.Length; j < n; j++)
                {
                    if (j == state)
                    {
                        rewardlist[i].Trans[j].localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        rewardlist[i].Trans[j].localScale = Vector3.zero;
                    }
                }
                break;
            }
        }
    }
}
