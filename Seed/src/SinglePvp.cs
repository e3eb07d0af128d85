/*
 * Holds the widgets of the single PvP rank screen and exposes setters that other scripts call
 * through the static Instance set in Awake. Rank and reward entries live in parallel arrays
 * addressed by the same index.
 */
using UnityEngine;

public class SinglePvp : MonoBehaviour 
{
    public Transform curRankTran;
    public Transform nextRankTran;
    public Transform upTag;
    public UILabel[] rankTitle;
    public UISprite[] rankIcon;
    public UILabel[] rankScore;
    public UISprite[] rewardIcon;
    public UILabel[] rewardNum;
    public UILabel curName;
    public UILabel curRank;
    public SinglePvpRankItems singlePvpRankItems;
    public UILabel topTitle;
    public Transform LArrow;
    public Transform RArrow;
    public Transform CanAward;
    public Transform NoCanAward;
    public UISprite matchBg;
    public UISprite noMatchBg;

    public static SinglePvp Instance = null;
    void Awake()
    {
        Instance = this;
    }
	
	void Start () 
    {
	    
	}

    /// <summary>
    /// Only false changes anything: it hides the up tag and the next rank and moves the current
    /// rank to x 117. True does not restore them.
    /// </summary>
    public void HasNextRank(bool hasNext)
    {
        if (!hasNext)
        {
            upTag.localScale = Vector3.zero;
            nextRankTran.localScale = Vector3.zero;
            curRankTran.localPosition = new Vector3(117f, 0f, 0f);
        }
    }

    /// <summary>
    /// index must be valid for rankTitle, rankIcon and rankScore alike.
    /// </summary>
    public void SetRankInfo(int index, string title, string icon, string score)
    {
        rankTitle[index].text = title;
        rankIcon[index].spriteName = icon;
        rankScore[index].text = score;
    }

    public void SetRewardInfo(int index, string icon,string num)
    {
        rewardIcon[index].spriteName = icon;
        rewardNum[index].text = num;
    }
    /// <summary>
    /// Exactly one of the two match backgrounds is enabled at a time.
    /// </summary>
    public void SetMatch(bool canMatch)
    {
        if (canMatch)
        {
            noMatchBg.enabled = false;
            matchBg.enabled = true;
        }
        else
        {
            noMatchBg.enabled = true;
            matchBg.enabled = false;
        }
    }
}
