/*
 * Drives a world boss screen. Awake stores this component in a static Instance so other code can
 * reach it, and the setters fill the labels, three preview textures and the enter button. Ranking
 * rows are cloned from template rows into two scroll view controllers, one for today and one for
 * the total. SetTodayOrTotalRankShow switches between the two lists, their tab buttons and the
 * player's own row. The player's own rank shows as a medal sprite for ranks 1–3, a number for 4–50
 * and an out-of-ranking label otherwise.
 */
using UnityEngine;

public class WorldBoss : MonoBehaviour {
	
	//UILabel
	public UILabel staminaNum;
	
	//scrollrank
	public WorldBossRankItem todayRankItem;
	public ScrollViewController todayRankController;
	public Transform todayRankLabel;
	
	public WorldBossRankItem totalRankItem;
	public ScrollViewController totalRankController;
	public Transform totalRankLabel;
	
	public Transform todayBtnAct;
	public Transform todayBtnDisAct;
	public Transform totalBtnAct;
	public Transform totalBtnDisAct;
	
	public UILabel myRank;
	public UILabel myName;
	public UILabel myScore;
	public UISprite mySprite;
	public UILabel myOut;
	public UILabel myPoint;
	public UILabel myTotalRank;
	public UILabel myTotalName;
	public UILabel myTotalScore;
	public UISprite myTotalSprite;
	public UILabel myTotalOut;
	public UILabel myTotalPoint;
	
	public Transform grayBtn;
	public Transform greenBtn;
	public UILabel timeLabel;
	public UILabel costNum;
	
	public Transform myTodayRankTra;
	public Transform myTotalRankTra;
	
	public UILabel titleLabel;
	
	//picture
	public DynamicTexture[] showItems = new DynamicTexture[3];

	/// <summary>
	/// Each Awake overwrites this, so it holds the most recently awakened instance.
	/// </summary>
	public static WorldBoss Instance = null;
	void Awake()
	{
		Instance = this;
	}
	
	
	public void SetShowItems(string name1, string name2, string name3)
	{
		showItems[0].SetTexture(name1);
		showItems[1].SetTexture(name2);
		showItems[2].SetTexture(name3);
	}
	
	public void SetTime(string time)
	{
		timeLabel.text = time;
	}
	
	public void SetCostNum(string num)
	{
		costNum.text = num;
	}
	
	public void SetEnterBtn(bool canEnter)
	{
		// Exactly one of the gray and green buttons is active.
		grayBtn.gameObject.SetActive(!canEnter);
		greenBtn.gameObject.SetActive(canEnter);
	}
	
	public void SetTodayTra(bool isShow)
	{
		todayRankLabel.gameObject.SetActive(isShow);
	}
	public void SetTotalTra(bool isShow)
	{
		totalRankLabel.gameObject.SetActive(isShow);
	}
	
	public void SetTodayOrTotalRankShow(bool isToday)
	{
		// Each tab has an active and an inactive version. For today, today's active version and
		// total's inactive version are shown, and false gives the mirror image.
		todayRankController.gameObject.SetActive(isToday);
		todayBtnAct.gameObject.SetActive(isToday);
		todayBtnDisAct.gameObject.SetActive(!isToday);
		
		totalBtnAct.gameObject.SetActive(!isToday);
		totalBtnDisAct.gameObject.SetActive(isToday);
		totalRankController.gameObject.SetActive(!isToday);
		
		myTodayRankTra.gameObject.SetActive(isToday);
		myTotalRankTra.gameObject.SetActive(!isToday);
	}
	
	public void AddTodayRankItem(int rank, string name, string damage, string point, bool self)
	{
		// The clone copies the template's active state, so it is activated explicitly below.
		GameObject item =  Instantiate(todayRankItem.gameObject) as GameObject;
        item.transform.parent = todayRankController.transform;
        item.transform.localScale = Vector3.one;
		item.SetActive(true);
		todayRankController.addItem(item.transform,false);
		WorldBossRankItem ctr = item.GetComponent<WorldBossRankItem>();
		ctr.setRankInfo(rank, name, damage, point);
		// Only the player's own row gets the highlight from setItemSelf.
		if(self)
		{
			ctr.setItemSelf();
		}
	}
	
	public void AddTotalRankItem(int rank, string name, string damage, string point, bool self)
	{
		GameObject item =  Instantiate(totalRankItem.gameObject) as GameObject;
        item.transform.parent = totalRankController.transform;
        item.transform.localScale = Vector3.one;
		item.SetActive(true);
		totalRankController.addItem(item.transform,false);
		WorldBossRankItem ctr = item.GetComponent<WorldBossRankItem>();
		ctr.setRankInfo(rank, name, damage, point);
		if(self)
		{
			ctr.setItemSelf();
		}
	}
	
	public void SetMyRank(int rank, string name, string damage, string point)
	{
		// Ranks 1–3 use a medal sprite named by appending the rank; rank 2 gives "ranking_02".
		if(rank < 4 && rank > 0)
		{
			myRank.enabled = false;
			mySprite.enabled = true;
			myOut.enabled = false;
			mySprite.spriteName = "ranking_0" + rank;
		}
		else if(rank > 50 || rank < 1)
		{
			mySprite.enabled = false;
			myRank.enabled = false;
			myOut.enabled = true;
		}
		else
		{
			// Ranks 4–50 show the number itself.
			mySprite.enabled = false;
			myOut.enabled = false;
			myRank.enabled = true;
			myRank.text = rank.ToString();
		}
		
		myName.text = name;
		myScore.text = damage;
		myPoint.text = point;
	}
	
	public void SetMyTotalRank(int rank, string name, string damage, string point)
	{
		// The same three rank bands as SetMyRank, applied to the total-ranking labels.
		if(rank < 4 && rank > 0)
		{
			myTotalRank.enabled = false;
			myTotalSprite.enabled = true;
			myTotalOut.enabled = false;
			myTotalSprite.spriteName = "ranking_0" + rank;
		}
		else if(rank > 50 || rank < 1)
		{
			myTotalSprite.enabled = false;
			myTotalRank.enabled = false;
			myTotalOut.enabled = true;
		}
		else
		{
			myTotalSprite.enabled = false;
			myTotalOut.enabled = false;
			myTotalRank.enabled = true;
			myTotalRank.text = rank.ToString();
		}
		
		myTotalName.text = name;
		myTotalScore.text = damage;
		myTotalPoint.text = point;
	}
}
