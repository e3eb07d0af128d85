using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "Tournament" prefab: the last fights, the daily rewards, the ranking of a
/// group with the player's own row, the rank rewards, and the match buttons with their clocks.
/// Rows are copied from the hidden templates.
/// </summary>
public class Tournament : MonoBehaviour
{
    public static Tournament Instance = null;

    public UILabel activityTimeLab;
    public UILabel matchingNeedTimeLab;
    public UILabel matchingUsedTimeLab;
    public GameObject matchingBtn;
    public GameObject matchingTrans;

    public UILabel newsLab;
    public TournamentDayRewardItem dayRewardCopy;
    public List<TournamentDayRewardItem> dayRewardItem = new List<TournamentDayRewardItem>();

    public UILabel rankTitleLab;
    public TournamentRankItem myRank;
    public TournamentRankItem rankCopy;
    public TournamentRankReward rankReward;
    public TournamentRankReward nextRankReward;

    private LabelRows newsRows;
    private List<TournamentRankItem> rankRows = new List<TournamentRankItem>();

    void Awake()
    {
        Instance = this;
        newsRows = new LabelRows(newsLab, string.Empty, 30f);
        dayRewardCopy.gameObject.SetActive(false);
        rankCopy.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetHistoryNews(string[] news)
    {
        newsRows.SetTexts(news);
    }

    /// <summary>
    /// One row a reward; a row's button sends its index with "Tournament_GetDayReward".
    /// </summary>
    public void SetDayReward(TournamentUIInfo.DayReward[] rewards)
    {
        while (dayRewardItem.Count < rewards.Length)
        {
            dayRewardItem.Add(Copy(dayRewardCopy.gameObject, dayRewardItem.Count, 60f).GetComponent<TournamentDayRewardItem>());
        }
        for (int i = 0; i < rewards.Length; i++)
        {
            dayRewardItem[i].SetInfo(i, rewards[i]);
        }
    }

    /// <summary>
    /// While matching the cancel part with the clocks shows in place of the match button.
    /// </summary>
    public void SetMatchingButton(bool matching)
    {
        matchingBtn.SetActive(!matching);
        matchingTrans.SetActive(matching);
    }

    public void SetRank(string title, TournamentUIInfo.RankInfo myInfo, List<TournamentUIInfo.RankInfo> list)
    {
        rankTitleLab.text = title;
        myRank.SetInfo(myInfo);
        while (rankRows.Count < list.Count)
        {
            rankRows.Add(Copy(rankCopy.gameObject, rankRows.Count, 40f).GetComponent<TournamentRankItem>());
        }
        for (int i = 0; i < rankRows.Count; i++)
        {
            rankRows[i].gameObject.SetActive(i < list.Count);
            if (i < list.Count)
            {
                rankRows[i].SetInfo(list[i]);
            }
        }
    }

    /// <summary>
    /// The reward of the player's rank band and the one of the band above; a band that is not
    /// there is hidden.
    /// </summary>
    public void SetRankReward(bool showReward, TournamentUIInfo.RankReward reward, bool showNext, TournamentUIInfo.RankReward next)
    {
        rankReward.gameObject.SetActive(showReward);
        rankReward.SetInfo(reward);
        nextRankReward.gameObject.SetActive(showNext);
        nextRankReward.SetInfo(next);
    }

    private GameObject Copy(GameObject template, int index, float rowHeight)
    {
        GameObject row = Instantiate(template) as GameObject;
        row.name = template.name + index;
        row.transform.parent = template.transform.parent;
        row.transform.localScale = Vector3.one;
        row.transform.localPosition = template.transform.localPosition - new Vector3(0f, rowHeight * index, 0f);
        row.SetActive(true);
        return row;
    }
}
