using UnityEngine;

/// <summary>
/// The popup over a rival on the guild battle map: how hard the rival is, and the button that
/// challenges it (GuildBattle_Fight with the rival's id). Place 0 puts it below the rival, 1 above.
/// </summary>
public class GuildBattleChallenge : MonoBehaviour
{
	public static GuildBattleChallenge Instance = null;

	public UILabel Label_Difficult;
	public NGUIButtonEvent Button_Challenge;

	void Awake()
	{
		Instance = this;
		gameObject.SetActive(false);
	}

	public void SetTarget(Transform target, int place)
	{
		transform.position = target.position;
		transform.localPosition += new Vector3(0, place == 0 ? -120 : 120, 0);
		Button_Challenge.EventName = "GuildBattle_Fight";
		Button_Challenge.Tag = target.GetComponent<GuildBattleItem>().role_id.ToString();
		gameObject.SetActive(true);
	}

	public void SetDifficult(int difficult)
	{
		Label_Difficult.text = Seed.App.game.multiLangMgr.GetText("guild_battle_difficult_" + difficult);
	}
}
