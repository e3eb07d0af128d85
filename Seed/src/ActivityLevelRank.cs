using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "ActivityLevelRank" prefab: the ranking activity's text, dates and time left,
/// a row a ranked player (copied from rankItem) and the player's own row, whose rank gives way to
/// a sprite (rankSprite) when the player is off the board.
/// </summary>
public class ActivityLevelRank : MonoBehaviour
{
	public static ActivityLevelRank Instance = null;

	public UILabel instructionLab;
	public UILabel timeLab;
	public UILabel remainLab;
	public GameObject rankItem;
	public GameObject selfItem;

	private const float RowHeight = 50f;
	private List<GameObject> rows = new List<GameObject>();

	void Awake()
	{
		Instance = this;
		rankItem.SetActive(false);
	}

	public void setActivityInstruction(string text)
	{
		instructionLab.text = text;
	}

	public void setActivityTime(string text)
	{
		timeLab.text = text;
	}

	public void setRemainTime(string text)
	{
		remainLab.text = text;
	}

	public void addRnakItem(int rank, string name, int level)
	{
		GameObject go = Instantiate(rankItem) as GameObject;
		go.name = "rank" + rank;
		go.transform.parent = rankItem.transform.parent;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = rankItem.transform.localPosition - new Vector3(0f, RowHeight * rows.Count, 0f);
		go.SetActive(true);
		SetRow(go.transform, rank, name, level, string.Empty);
		rows.Add(go);
	}

	public void setSelfRankItem(int rank, string name, int level, string ranking)
	{
		SetRow(selfItem.transform, rank, name, level, ranking);
	}

	void SetRow(Transform row, int rank, string name, int level, string ranking)
	{
		row.FindChild("rank").GetComponent<UILabel>().text = string.IsNullOrEmpty(ranking) ? rank.ToString() : string.Empty;
		UISprite sprite = row.FindChild("rankSprite").GetComponent<UISprite>();
		sprite.spriteName = ranking;
		sprite.enabled = !string.IsNullOrEmpty(ranking);
		row.FindChild("name").GetComponent<UILabel>().text = name;
		row.FindChild("level").GetComponent<UILabel>().text = level.ToString();
	}
}
