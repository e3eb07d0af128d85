/*
 * Drives a lobby screen through the static Instance set in Awake. Setters write labels, switch
 * each of two reward groups among three states and swap the start and cancel match buttons.
 * addRankItem and addNewsItem clone templates into their ScrollViewControllers. SetMyRank shows
 * the player's own entry as a medal sprite, a number or an out-of-list label.
 */
using UnityEngine;

public class MultiFightEnter : MonoBehaviour {

    public MultiFightRankItem rankItem;
    public ScrollViewController rankController;

    public MultiFightNewsItem newsItem;
    public ScrollViewController newsController;

    public UILabel roleDiamond;
    public UILabel activityRemainTime;

    public GameObject rewardScoreEffect;
    public GameObject rewardScore;
    public GameObject rewardScoreOpen;


    public GameObject rewardFightEffect;
    public GameObject rewardFight;
    public GameObject rewardFightOpen;

    public GameObject startMatch;
    public GameObject cancleMatch;

    public UILabel matchTimeLabel;

    public UILabel myRank;
    public UILabel myName;
    public UILabel myScore;
    public UILabel myKill;

    public UISprite mySprite;

    public UILabel myOut;

    public static MultiFightEnter Instance = null;

    private int lastOffset = 0;

    void Awake() 
    {
        Instance = this;
    }

    public void setRoleDiamond(long diamond)
    {
        roleDiamond.text = diamond.ToString();
    }

    public void setActivityRemainTime(string time)
    {
        activityRemainTime.text = time;
    }

    public void setRewardScore(int type)
    {
        // Each known state shows exactly one of the three objects; any other value leaves all
        // three as they are.
        switch (type)
        {
            //不可领取
            case 0: rewardScoreEffect.SetActive(false); rewardScore.SetActive(true); rewardScoreOpen.SetActive(false); break;
            //可领取
            case 1: rewardScoreEffect.SetActive(true); rewardScore.SetActive(false); rewardScoreOpen.SetActive(false); break;
            //已开启
            case 2: rewardScoreEffect.SetActive(false); rewardScore.SetActive(false); rewardScoreOpen.SetActive(true); break;
            default: break;
        }
    }

    public void setRewardFight(int type)
    {
        // Same three-state scheme as setRewardScore, applied to the fight reward objects.
        switch (type)
        {
            //不可领取
            case 0: rewardFightEffect.SetActive(false); rewardFight.SetActive(true); rewardFightOpen.SetActive(false); break;
            //可领取
            case 1: rewardFightEffect.SetActive(true); rewardFight.SetActive(false); rewardFightOpen.SetActive(false); break;
            //已开启
            case 2: rewardFightEffect.SetActive(false); rewardFight.SetActive(false); rewardFightOpen.SetActive(true); break;
            default: break;
        }
    }

    public void setButtonMatch(bool active)
    {
        if (active)
        {
            startMatch.SetActive(true);
            cancleMatch.SetActive(false);
        }
        else
        {
            startMatch.SetActive(false);
            cancleMatch.SetActive(true);
        }
    }

    public void setMatchTime(string time)
    {
        matchTimeLabel.text = time;
    }

    public void addRankItem(int rank, string name, int score, int kill , bool self)
    {
        // The clone is reparented, given unit local scale and activated before it goes to the
        // scroll controller, then filled in; self rows also get the highlight.
        GameObject tempObj = Instantiate(rankItem.gameObject) as GameObject;
        tempObj.transform.parent = rankController.transform;
        tempObj.transform.localScale = Vector3.one;
        tempObj.SetActive(true);

        rankController.addItem(tempObj.transform,false);

        MultiFightRankItem temp = tempObj.GetComponent<MultiFightRankItem>();

        temp.setRank(rank);
        temp.roleName.text = name;
        temp.scoreLabel.text = score.ToString();
        temp.killLabel.text = kill.ToString();
        if (self)
        {
            temp.setItemSelf();
        }

    }

    public void addNewsItem(string text)
    {
        GameObject tempObj = Instantiate(newsItem.gameObject) as GameObject;
        tempObj.transform.parent = newsController.transform;
        tempObj.transform.localScale = Vector3.one;
        tempObj.SetActive(true);

        MultiFightNewsItem temp = tempObj.GetComponent<MultiFightNewsItem>();

        temp.label.text = text;

        // Spacing is the mean of the previous and new label heights plus 5: heights 40 then 20
        // give (40+20)/2+5 = 35, and integer division rounds down. The first item, with lastOffset
        // still 0, keeps the controller's current itemOffset.
        if (lastOffset > 0)
        {
            int offset = (lastOffset + temp.label.height) / 2;
            newsController.itemOffset = offset + 5;
        }

        newsController.addItem(tempObj.transform,false);
        // Kept across calls so the next news item can be spaced against this one's height.
        lastOffset = temp.label.height;
    }

    public void SetMyRank(int rank,string name,int score,int kill)
    {
        // Ranks below 4 pick a sprite by name, so rank 2 shows ranking_02; a rank of 0 or below
        // also lands here.
        if (rank < 4)
        {
            myRank.enabled = false;
            mySprite.enabled = true;
            myOut.enabled = false;
            mySprite.spriteName = "ranking_0" + rank;
        }
        else if (rank > 50)
        {
            // Ranks above 50 hide both the sprite and the number and show only myOut.
            mySprite.enabled = false;
            myRank.enabled = false;
            myOut.enabled = true;
            
        }
        else
        {
            mySprite.enabled = false;
            myOut.enabled = false;
            myRank.enabled = true;
            myRank.text = rank.ToString();
        }

        myName.text = name;
        myScore.text = score.ToString();
        myKill.text = kill.ToString();
    }
}
