using UnityEngine;

/// <summary>
/// The donation dialog: the player's gold, diamonds and tokens, the amount chosen of each and the
/// contribution it brings, the guild's level and funds, and the donations made today.
/// </summary>
public class MyGuildContribute : MonoBehaviour
{
	public static MyGuildContribute Instance = null;

	public UILabel goldLab;
	public UILabel diamondLab;
	public UILabel tokenLab;
	public UILabel goldNumbLab;
	public UILabel diamondNumbLab;
	public UILabel tokenNumbLab;
	public UILabel getContByGoldLab;
	public UILabel getContByDiamondLab;
	public UILabel getContByTokenLab;
	public UILabel guildLevel;
	public UILabel guildMoney;
	public UILabel contributeLab;
	public UILabel contributesLab;
	public UILabel timeLab;

	void Awake()
	{
		Instance = this;
	}

	public void SetTime(int time, int max)
	{
		timeLab.text = time + "/" + max;
	}
}
