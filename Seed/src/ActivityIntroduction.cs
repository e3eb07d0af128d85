using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "ActivityIntroduction" prefab: the activity's text and up to MaxItems reward
/// slots (copied from infoItem).
/// </summary>
public class ActivityIntroduction : MonoBehaviour
{
	public static ActivityIntroduction instance = null;

	public UILabel desc;
	public ActivityInfoItem infoItem;

	private const int MaxItems = 6;
	private const float CellSize = 110f;
	private List<ActivityInfoItem> items = new List<ActivityInfoItem>();

	void Awake()
	{
		instance = this;
		infoItem.gameObject.SetActive(false);
	}

	public void ResetItems()
	{
		foreach (ActivityInfoItem item in items)
		{
			item.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The slot of index, made when first asked for; null past the last slot.
	/// </summary>
	public ActivityInfoItem GetItemByIndex(int index)
	{
		if (index >= MaxItems)
		{
			return null;
		}
		while (items.Count <= index)
		{
			GameObject go = Instantiate(infoItem.gameObject) as GameObject;
			go.name = "item" + items.Count;
			go.transform.parent = infoItem.transform.parent;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = infoItem.transform.localPosition + new Vector3(CellSize * items.Count, 0f, 0f);
			items.Add(go.GetComponent<ActivityInfoItem>());
		}
		return items[index];
	}
}
