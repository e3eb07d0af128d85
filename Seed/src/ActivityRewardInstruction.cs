using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "ActivityRewardInstruction" prefab: a gift a rank range (copied from gift into
/// the scroll list) with its title and rewards.
/// </summary>
public class ActivityRewardInstruction : MonoBehaviour
{
	public static ActivityRewardInstruction Instance = null;

	public ScrollViewController controller;
	public RechargeActivityGift gift;

	private List<RechargeActivityGift> gifts = new List<RechargeActivityGift>();

	void Awake()
	{
		Instance = this;
		gift.gameObject.SetActive(false);
	}

	public void AddGiftItem(string title)
	{
		GameObject go = Instantiate(gift.gameObject) as GameObject;
		go.name = "gift" + gifts.Count;
		go.transform.parent = controller.transform;
		go.transform.localScale = Vector3.one;
		go.SetActive(true);
		RechargeActivityGift item = go.GetComponent<RechargeActivityGift>();
		item.setGiftTitle(title);
		item.setButtonActive(false, false, false, false, false);
		gifts.Add(item);
		controller.addItem(go.transform, false);
	}

	public void addRewardItemOfFirstGift(int index, string bg, string icon, string name, int num, string tag)
	{
		gifts[index].addItem(bg, icon, name, num, tag);
	}

	/// <summary>
	/// Where reward column of gift row is, or zero when there is none.
	/// </summary>
	public Vector3 getItemTipsPosition(int row, int column)
	{
		if (row < gifts.Count && column < gifts[row].item.Length && gifts[row].item[column] != null)
		{
			return gifts[row].item[column].transform.position;
		}
		return Vector3.zero;
	}
}
