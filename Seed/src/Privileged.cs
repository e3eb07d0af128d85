using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "Privileged" prefab: the price of each card (labels cost1 to cost3), the card
/// shown with its days and description lines, its buy button and the buy hint panel.
/// </summary>
public class Privileged : MonoBehaviour
{
	public static Privileged Instance = null;

	public UILabel topLab;
	public UILabel dayLab;
	public NGUIButtonEvent buyBtn;
	public GameObject boughtMark;
	public UILabel descItem;
	public GameObject hint;
	public UILabel hintDesc;
	public UILabel hintCost;

	private const float DescHeight = 30f;
	private List<UILabel> descs = new List<UILabel>();

	void Awake()
	{
		Instance = this;
		descItem.gameObject.SetActive(false);
	}

	/// <summary>
	/// true hides the buy hint, false shows it.
	/// </summary>
	public void SetHint(bool close)
	{
		hint.SetActive(!close);
	}

	public void SetHintInfo(string desc, string cost)
	{
		hintDesc.text = desc;
		hintCost.text = cost;
	}

	public void SetCostMoney(int card, string cost)
	{
		transform.FindChild("cost" + card).GetComponent<UILabel>().text = cost;
	}

	/// <summary>
	/// Shows card type; its buy button sends the card's index (type - 1).
	/// </summary>
	public void ShowBuyInfo(int type, string day, bool canbuy, string top)
	{
		topLab.text = top;
		dayLab.text = day;
		buyBtn.gameObject.SetActive(canbuy);
		buyBtn.EventName = "Privileged_Buy";
		buyBtn.Tag = (type - 1).ToString();
		boughtMark.SetActive(!canbuy);
	}

	public void CreateDesc(int count)
	{
		while (descs.Count < count)
		{
			GameObject go = Instantiate(descItem.gameObject) as GameObject;
			go.transform.parent = descItem.transform.parent;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = descItem.transform.localPosition - new Vector3(0f, DescHeight * descs.Count, 0f);
			descs.Add(go.GetComponent<UILabel>());
		}
		for (int i = 0; i < descs.Count; i++)
		{
			descs[i].gameObject.SetActive(i < count);
		}
	}

	public void SetDescInfo(int index, string text)
	{
		descs[index].text = text;
	}
}
