using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "ActivityMainUI" prefab, the overlay of timed events and boss fights: the
/// countdown before the start, the event panel, the boss's health, the power-up cooldown, the
/// rewards won (copied from rewardItem) and a ranking list (copied from CopyItem).
/// </summary>
public class ActivityMainUI : MonoBehaviour
{
	public static ActivityMainUI instance = null;

	public GameObject PerpareTrans;
	public UILabel PerpareTime;
	public GameObject QuitObject;
	public Transform btnClick;
	public MainActivityInfo activityinfo;
	public Transform giftTra;
	public DynamicTexture rewardItem;
	public BossHpBar BossHp;
	public UILabel bossvalue;
	public UISprite cdSprite;
	public UILabel cdNum;
	public BoxCollider powerUpBc;
	public GameObject CopyItem;

	private const float RowHeight = 25f;
	private const float RewardWidth = 60f;
	private List<MainActivityItem> items = new List<MainActivityItem>();
	private int rewardCount;

	void Awake()
	{
		instance = this;
		CopyItem.SetActive(false);
		rewardItem.gameObject.SetActive(false);
	}

	public void AddMainActivityItem(long itemid, string desc1, string desc2)
	{
		GameObject go = Instantiate(CopyItem) as GameObject;
		go.name = "item" + items.Count;
		go.transform.parent = CopyItem.transform.parent;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = CopyItem.transform.localPosition - new Vector3(0f, RowHeight * items.Count, 0f);
		go.SetActive(true);
		MainActivityItem item = go.GetComponent<MainActivityItem>();
		item.itemid = itemid;
		item.desc1.text = desc1;
		item.desc2.text = desc2;
		items.Add(item);
	}

	public MainActivityItem GetMainActivityItemById(long id)
	{
		return items.Find(item => item.itemid == id);
	}

	public MainActivityItem GetMainActivityItemByIndex(int index)
	{
		return index < items.Count ? items[index] : null;
	}

	/// <summary>
	/// Empties the texts of the rows; the rows stay for the next ranking.
	/// </summary>
	public void ResetMainItemList()
	{
		foreach (MainActivityItem item in items)
		{
			item.itemid = 0;
			item.desc1.text = string.Empty;
			item.desc2.text = string.Empty;
		}
	}

	public void CreateReward(string icon)
	{
		GameObject go = Instantiate(rewardItem.gameObject) as GameObject;
		go.name = "reward" + rewardCount;
		go.transform.parent = giftTra;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = new Vector3(RewardWidth * rewardCount, 0f, 0f);
		go.SetActive(true);
		go.GetComponent<DynamicTexture>().SetTexture(icon);
		rewardCount++;
	}
}
