using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "Raffle" prefab: a cell a card position (copied from cardItem; a turned card
/// shows its prize, a face-down one sends its position), the news and the price of a turn.
/// </summary>
public class Raffle : MonoBehaviour
{
	public static Raffle Instance = null;

	public GameObject cardItem;
	public UILabel newsLab;
	public UILabel costLab;

	private const int Columns = 4;
	private const float CellSize = 150f;
	private List<GameObject> cells = new List<GameObject>();

	void Awake()
	{
		Instance = this;
		cardItem.SetActive(false);
	}

	/// <summary>
	/// Free once the free time has run out, else the diamonds a turn costs and the time left.
	/// </summary>
	public void showAllCostInfo()
	{
		Seed.RaffleFrame frame = Seed.RaffleFrame.Instance;
		if (frame.freeTime <= 0f)
		{
			costLab.text = Seed.App.game.multiLangMgr.GetText("raffle_free");
		}
		else
		{
			costLab.text = Seed.App.game.multiLangMgr.GetText("raffle_cost", frame.cost.ToString(), Seed.TimeMgr.SecondToHHMMSS((int)frame.freeTime, ":"));
		}
	}

	/// <summary>
	/// Positions run from 1 to the number of cards.
	/// </summary>
	internal void ShowCards(List<Seed.RaffleFrame.Card> cards)
	{
		while (cells.Count < cards.Count)
		{
			int i = cells.Count;
			GameObject go = Instantiate(cardItem) as GameObject;
			go.name = "card" + (i + 1);
			go.transform.parent = cardItem.transform.parent;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = cardItem.transform.localPosition + new Vector3(CellSize * (i % Columns), -CellSize * (i / Columns), 0f);
			NGUIButtonEvent buttonEvent = go.GetComponent<NGUIButtonEvent>();
			buttonEvent.EventName = "Raffle_Card";
			buttonEvent.Tag = (i + 1).ToString();
			cells.Add(go);
		}
		for (int i = 0; i < cells.Count; i++)
		{
			cells[i].SetActive(i < cards.Count);
			Seed.RaffleFrame.Card card = cards.Find(c => c.position == i + 1);
			cells[i].transform.FindChild("prize").GetComponent<UILabel>().text = card == null ? string.Empty : Seed.RaffleFrame.Instance.ItemName(card.id);
		}
	}

	public void ShowNews(List<string> news)
	{
		newsLab.text = string.Join("\n", news.ToArray());
	}
}
