/*
 * Shows one leaderboard row: setRank picks a medal icon or a numeric label, and setItemSelf marks
 * the row as the player's own.
 */
using UnityEngine;

public class MultiFightRankItem : MonoBehaviour {

    public GameObject iconFirst;
    public GameObject iconSecond;
    public GameObject iconThird;
    public UILabel rankLabel;
    public UILabel roleName;
    public UILabel scoreLabel;
    public UILabel killLabel;

    public UISprite curBg;
    public UISprite norBg;
    public void setRank(int rank)
    {
        // Ranks 1 to 3 show one medal and blank the label, and ranks above 3 show the number with
        // no medal. A rank of 0 or below matches no branch and leaves the row as it was.
        if (rank == 1)
        {
            iconFirst.gameObject.SetActive(true);
            iconSecond.gameObject.SetActive(false);
            iconThird.gameObject.SetActive(false);
            rankLabel.text = string.Empty;
        }
        if (rank == 2)
        {
            iconFirst.gameObject.SetActive(false);
            iconSecond.gameObject.SetActive(true);
            iconThird.gameObject.SetActive(false);
            rankLabel.text = string.Empty;
        }
        if (rank == 3)
        {
            iconFirst.gameObject.SetActive(false);
            iconSecond.gameObject.SetActive(false);
            iconThird.gameObject.SetActive(true);
            rankLabel.text = string.Empty;
        }
        if (rank > 3)
        {
            rankLabel.text = rank.ToString();
            iconFirst.gameObject.SetActive(false);
            iconSecond.gameObject.SetActive(false);
            iconThird.gameObject.SetActive(false);
        }
    }

    public void setItemSelf()
    {
        // Yellow text and the cur background mark the row; nothing in this class reverts it.
        rankLabel.color = Color.yellow;
        roleName.color = Color.yellow;
        scoreLabel.color = Color.yellow;
        killLabel.color = Color.yellow;

        curBg.enabled = true;
        norBg.enabled = false;
    }
}
