using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list of rows copied from CopyItem, one an entry; each row's components get their entry
/// through an UpdateView message.
/// </summary>
public class ListBox : MonoBehaviour
{
	public GameObject CopyItem;
	public float rowHeight = 80f;

	private List<GameObject> rows = new List<GameObject>();

	void Awake()
	{
		CopyItem.SetActive(false);
	}

	public void UpdateView(IList datas)
	{
		while (rows.Count < datas.Count)
		{
			GameObject go = Instantiate(CopyItem) as GameObject;
			go.name = "row" + rows.Count;
			go.transform.parent = CopyItem.transform.parent;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = CopyItem.transform.localPosition - new Vector3(0f, rowHeight * rows.Count, 0f);
			rows.Add(go);
		}
		for (int i = 0; i < rows.Count; i++)
		{
			rows[i].SetActive(i < datas.Count);
			if (i < datas.Count)
			{
				rows[i].SendMessage("UpdateView", datas[i], SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
