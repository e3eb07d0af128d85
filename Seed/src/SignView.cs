using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "Sign" prefab: the month and a cell a day (copied from dayItem), a signed day
/// marked and the day to sign today lit.
/// </summary>
public class SignView : MonoBehaviour
{
	public static SignView Instance = null;

	public UILabel monthLab;
	public GameObject dayItem;

	private const int Columns = 7;
	private const float CellSize = 100f;
	private List<GameObject> days = new List<GameObject>();

	void Awake()
	{
		Instance = this;
		dayItem.SetActive(false);
	}

	public void ShowDays(int count, int signed, bool canSign)
	{
		while (days.Count < count)
		{
			int i = days.Count;
			GameObject go = Instantiate(dayItem) as GameObject;
			go.name = "day" + (i + 1);
			go.transform.parent = dayItem.transform.parent;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = dayItem.transform.localPosition + new Vector3(CellSize * (i % Columns), -CellSize * (i / Columns), 0f);
			go.transform.FindChild("day").GetComponent<UILabel>().text = (i + 1).ToString();
			days.Add(go);
		}
		for (int i = 0; i < days.Count; i++)
		{
			days[i].SetActive(i < count);
			days[i].transform.FindChild("signed").gameObject.SetActive(i < signed);
			days[i].transform.FindChild("today").gameObject.SetActive(canSign && i == signed);
		}
	}
}
