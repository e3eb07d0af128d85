/*
 * Fills one tournament reward row from a RewardRankItem: it shows one rank badge by scale, labels
 * ranks past three, hands the reward to the child view, and shows the title texture only when a
 * title name is given.
 */
using System;
using UnityEngine;

public class TournamentRankRewardListItem : MonoBehaviour
{
    public Transform[] indexTras;
    public UILabel indexLab;
	public TournamentRankReward reward;
    public DynamicTexture titleDy;

    public void SetInfo(TournamentUIInfo.RewardRankItem info)
    {
        int tIndex = info.tIndex;
        // Ranks 1 to 3 keep their own badge slot; any larger rank shares slot 0, e.g. tIndex 5
        // shows indexTras[0].
        if (tIndex > 3) tIndex = 0;
        for (int i = 0; i < indexTras.Length; ++i )
        {
            if (tIndex == i)
            {
                indexTras[i].localScale = Vector3.one;
            }
            else
            {
                indexTras[i].localScale = Vector3.zero;
            }
        }
        if (tIndex == 0)
        {
            // With tIndex 5 and bIndex 10 the label reads "5-10"; equal values give a single
            // number.
            if (info.tIndex != info.bIndex)
            {
                indexLab.text = info.tIndex.ToString() + "-" + info.bIndex.ToString();
            }
            else
            {
                indexLab.text = info.tIndex.ToString();
            }
        }
        reward.SetInfo(info.reward);

        if (info.titleName.CompareTo(string.Empty) == 0)
        {
            titleDy.transform.localScale = Vector3.zero;
        }
        else
        {
            titleDy.transform.localScale = Vector3.one;
            titleDy.SetTexture(info.titleName);
        }
    }
}
