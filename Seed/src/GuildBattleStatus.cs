using UnityEngine;

/// <summary>
/// The popup over a team member on the guild battle map: the member's score and progress. Place 0
/// puts it below the member, 1 above.
/// </summary>
public class GuildBattleStatus : MonoBehaviour
{
	public static GuildBattleStatus Instance = null;

	public UILabel Label_Score;
	public UILabel Label_Progress;

	void Awake()
	{
		Instance = this;
		gameObject.SetActive(false);
	}

	public void SetTarget(Transform target, int place, string score, string progress)
	{
		transform.position = target.position;
		transform.localPosition += new Vector3(0, place == 0 ? -120 : 120, 0);
		Label_Score.text = score;
		Label_Progress.text = progress;
		gameObject.SetActive(true);
	}
}
