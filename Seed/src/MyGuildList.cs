using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A panel of the own-guild screen: a line of text over a list of rows copied from CopyItem.
/// Rows are kept and reused; the spare ones hide.
/// </summary>
public class MyGuildList : MonoBehaviour
{
	public UILabel infoLab;
	public GameObject CopyItem;
	public float rowHeight = 90f;

	private List<MyGuildListItem> rows = new List<MyGuildListItem>();

	public void SetInfo(string info, List<MyGuildUIInfo.RowInfo> list)
	{
		infoLab.text = info;
		CopyItem.SetActive(false);
		for (int i = 0; i < list.Count; i++)
		{
			if (rows.Count <= i)
			{
				GameObject go = Instantiate(CopyItem) as GameObject;
				go.name = "row" + i;
				go.transform.parent = CopyItem.transform.parent;
				go.transform.localScale = Vector3.one;
				go.transform.localPosition = CopyItem.transform.localPosition - new Vector3(0, rowHeight * i, 0);
				rows.Add(go.GetComponent<MyGuildListItem>());
			}
			rows[i].gameObject.SetActive(true);
			rows[i].SetInfo(list[i]);
		}
		for (int i = list.Count; i < rows.Count; i++)
		{
			rows[i].gameObject.SetActive(false);
		}
	}
}
