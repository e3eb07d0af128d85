using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The log of a god tree, a line each (copied from logItem); the line of another player's
/// blessing opens that player's tree (tag: the role id).
/// </summary>
public class LogItemsControl : MonoBehaviour
{
	public UILabel logItem;

	private const float LineHeight = 30f;
	private List<UILabel> items = new List<UILabel>();

	void Awake()
	{
		logItem.gameObject.SetActive(false);
	}

	public void ClearItems()
	{
		foreach (UILabel item in items)
		{
			Destroy(item.gameObject);
		}
		items.Clear();
	}

	public void CreateLogItem(string log, int roleId)
	{
		GameObject go = Instantiate(logItem.gameObject) as GameObject;
		go.name = "log" + items.Count;
		go.transform.parent = logItem.transform.parent;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = logItem.transform.localPosition - new Vector3(0f, LineHeight * items.Count, 0f);
		go.SetActive(true);
		UILabel label = go.GetComponent<UILabel>();
		label.text = log;
		NGUIButtonEvent buttonEvent = go.GetComponent<NGUIButtonEvent>();
		buttonEvent.EventName = roleId == 0 ? string.Empty : "GodTree_Log";
		buttonEvent.Tag = roleId.ToString();
		items.Add(label);
	}
}
