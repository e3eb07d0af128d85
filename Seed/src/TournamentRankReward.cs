using UnityEngine;

/// <summary>
/// The two rewards of a tournament rank band, each an icon and a count; an empty second reward is
/// hidden.
/// </summary>
public class TournamentRankReward : MonoBehaviour
{
    public UISprite r1Icon;
    public UILabel r1Numb;
    public UISprite r2Icon;
    public UILabel r2Numb;

    public void SetInfo(TournamentUIInfo.RankReward info)
    {
        r1Icon.spriteName = info.r1Icon;
        r1Numb.text = info.r1Numb.ToString();
        r2Icon.gameObject.SetActive(info.r2Icon != string.Empty);
        r2Numb.gameObject.SetActive(info.r2Icon != string.Empty);
        r2Icon.spriteName = info.r2Icon;
        r2Numb.text = info.r2Numb.ToString();
    }
}
