/*
 * Fills a world boss result screen. Ranking rows and gift rows are cloned from templates into two
 * scroll view controllers. The player's own line and the reward counts are set as strings.
 * ShowReward swaps between the ranking page and the reward page, and Awake exposes the component
 * through a static Instance.
 */
using UnityEngine;

public class WorldBossFinish : MonoBehaviour
{
    public static WorldBossFinish Instance = null;
    public Transform RankTra;
    public Transform RewardTra;
    public GameObject copyRankItem;

    public UILabel boxNum;
    public UILabel keyNum;

    public ScrollViewController rankCtr;

    public UILabel myName;
    public UILabel myRank;
    public UILabel myDamage;

    public GameObject copyLastItem;
    public ScrollViewController itemCtr;
    

    public Transform normalGift;
    public Transform lastGift;

	void Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void AddRankItem(int rank, string name, string damage, string point, bool isSelf)
    {
        // The clone is parented, reset to unit scale and activated before the scroll controller
        // adds it.
        GameObject item = Instantiate(copyRankItem) as GameObject;
        item.transform.parent = rankCtr.transform;
        item.transform.localScale = Vector3.one;
        item.SetActive(true);
        rankCtr.addItem(item.transform,false);
        WorldBossRankItem ctr = item.GetComponent<WorldBossRankItem>();
        ctr.setRankInfo(rank, name, damage, point);
        if (isSelf)
        {
            ctr.setItemSelf();
        }
    }
    /// <summary>
    /// head is the avatar code that WorldBossLastGiftItem maps to a sprite, and a negative num2
    /// makes that row hide its second reward.
    /// </summary>
    public void AddLastGiftItem(int head,string name,string item1Icon,int num1,string item2Icon,int num2)
    {
        GameObject item = Instantiate(copyLastItem) as GameObject;
        item.transform.parent = itemCtr.transform;
        item.transform.localScale = Vector3.one;
        item.SetActive(true);
        itemCtr.addItem(item.transform, false);
        WorldBossLastGiftItem ctr = item.GetComponent<WorldBossLastGiftItem>();
        ctr.SetItemInfo(head,name,item1Icon,num1,item2Icon,num2);
    }

    public void SetMyRank(string rank,string name,string damage)
    {
        myRank.text = rank;
        myName.text = name;
        myDamage.text = damage;
    }

    public void ShowReward(bool isShow)
    {
        // Exactly one of the ranking page and the reward page is active.
        RankTra.gameObject.SetActive(!isShow);
        RewardTra.gameObject.SetActive(isShow);
    }
    public void SetRewards(string num1, string num2)
    {
        boxNum.text = num1;
        keyNum.text = num2;
    }
    public void SetGiftTra(bool isNormal)
    {
        // Only true has an effect: the normal gift moves to the origin and the last gift shrinks
        // to zero scale. False leaves both unchanged.
        if (isNormal)
        {
            normalGift.localPosition = Vector3.zero;
            lastGift.localScale = Vector3.zero;
        }
    }
}
