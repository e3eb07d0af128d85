using UnityEngine;

/// <summary>
/// One row of the tournament ranking: place, name, score and wins of fights.
/// </summary>
public class TournamentRankItem : MonoBehaviour
{
    public UILabel rankLab;
    public UILabel nameLab;
    public UILabel integralLab;
    public UILabel winrateLab;

    public void SetInfo(TournamentUIInfo.RankInfo info)
    {
        rankLab.text = info.rankIndex.ToString();
        nameLab.text = info.name;
        integralLab.text = info.integral.ToString();
        winrateLab.text = info.winrate;
    }
}
