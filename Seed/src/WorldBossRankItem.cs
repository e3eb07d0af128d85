/*
 * Fills one ranking row. Ranks 1–3 show a medal sprite, and other ranks show the number on a label
 * background. setItemSelf then highlights the player's own row.
 */
using UnityEngine;

public class WorldBossRankItem : MonoBehaviour {

	//rank
	public UISprite rankIcon;
    public UILabel rankLabel;
    public UILabel roleName;
	public UILabel damageLabel;
    public UISprite curBg;
    public UISprite norBg;
    public UISprite labelBg; 
    public UILabel pointLabel;
	
	//rank

	public void setRankInfo(int rank, string name, string damage, string point)
	{
		// Rank 3 uses "ranking_03". Zero or a negative rank falls to the numeric branch and is
		// printed as a number.
		if(rank < 4 && rank > 0)
		{
			rankIcon.enabled = true;
			rankLabel.enabled = false;
			labelBg.enabled = false;
			rankIcon.spriteName = "ranking_0"+rank;
		}
		else
		{
			rankIcon.enabled = false;
			rankLabel.enabled = true;
			labelBg.enabled = true;
			rankLabel.text = rank.ToString();
		}
		roleName.text    = name;
		damageLabel.text = damage;
        pointLabel.text = point;
	}
	
	public void setItemSelf()
	{
        // pointLabel keeps its colour. Only the background swap and the three recoloured labels
        // mark the row.
        rankLabel.color = Color.yellow;
        roleName.color = Color.yellow;
        damageLabel.color = Color.yellow;
        curBg.enabled = true;
        norBg.enabled = false;
	}
}
