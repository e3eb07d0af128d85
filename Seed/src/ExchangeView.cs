/*
 * Shows an exchange ranking summary. UpdateView copies the player's spirit, score, rank, icon and
 * deadline into labels and passes the row list to the ListBox. The nested classes only hold data
 * for that call, and Awake stores this component behind the read-only static Instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExchangeView : MonoBehaviour 
{
	public ListBox rankListBox;
	public UILabel lblSpirit;
	public UILabel lblScore;
	public UILabel lblRank;
	public UILabel lblBoard;
	public DynamicTexture headerIcon;
	public UILabel lblDeadline;

    public class ExchangeRankItem
    {
        public int rank;
        public string name;
        public string score;
        public string bonus;
        public string resourceIcon;
    }

    public class ExchangeRank
    {
        public int spirit;
        public int myScore;
        public int myRank;
        public string resourceIcon;
        public string deadline;
        public List<ExchangeRankItem> rankItems;
    }

    private static ExchangeView instance = null;

    public static ExchangeView Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
    }

    public void UpdateView(ExchangeRank rankInfo)
    {
        lblSpirit.text = rankInfo.spirit.ToString();
        lblScore.text = rankInfo.myScore.ToString();
        lblRank.text = rankInfo.myRank.ToString();
        headerIcon.SetTexture(rankInfo.resourceIcon);
        lblDeadline.text = rankInfo.deadline;
        // rankInfo must not be null. The whole rankItems list is handed over, and each entry
        // carries its own rank value.
        rankListBox.UpdateView(rankInfo.rankItems);
    }
}
