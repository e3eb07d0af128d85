using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The item cells of a shop, copied from CopyItem in list order; a click on a cell sends
/// EventName with the item's shop id.
/// </summary>
public class ShopObjsController : MonoBehaviour
{
	public GameObject CopyItem;
	public string EventName = string.Empty;

	private const float RowHeight = 120f;
	private List<ShopItem> items = new List<ShopItem>();

	void Awake()
	{
		CopyItem.SetActive(false);
	}

	/// <summary>
	/// Shows the list: cells are reused in order, made when missing and destroyed past its end.
	/// </summary>
	public void UpdateItemsUIAndDeleteItemObj(List<ShopUIInfo.ItemUIInfo> infos)
	{
		while (items.Count < infos.Count)
		{
			GameObject go = Instantiate(CopyItem) as GameObject;
			go.name = "item" + items.Count;
			go.transform.parent = CopyItem.transform.parent;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = CopyItem.transform.localPosition - new Vector3(0f, RowHeight * items.Count, 0f);
			go.SetActive(true);
			items.Add(go.GetComponent<ShopItem>());
		}
		while (items.Count > infos.Count)
		{
			Destroy(items[items.Count - 1].gameObject);
			items.RemoveAt(items.Count - 1);
		}
		for (int i = 0; i < infos.Count; i++)
		{
			items[i].SetInfo(infos[i], EventName);
		}
	}

	public void UpdateItemUIInfo(ShopUIInfo.ItemUIInfo info)
	{
		foreach (ShopItem item in items)
		{
			if (item.shopId == info.shopId)
			{
				item.SetInfo(info, EventName);
			}
		}
	}
}
