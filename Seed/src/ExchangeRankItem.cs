/*
 * Displays one ranking entry from an ExchangeView.ExchangeRankItem data object. Drags on the row
 * are passed to the panel controller, so touching a row still scrolls the list.
 */
using UnityEngine;

public class ExchangeRankItem : MonoBehaviour 
{
	public UILabel lblRank;
	public UISprite sptRank;
	public UILabel lblName;
	public UILabel lblScore;
	public UILabel lblBonus;
	public UISprite sptBG;
	public DynamicTexture resourceIcon;
    public UIPanelController panelCtrl;
	
	void UpdateView(ExchangeView.ExchangeRankItem item)
	{		
		// Both rank widgets are hidden first, so moving a row from a medal rank to a numbered
		// rank, or back, never leaves both visible.
		lblRank.transform.localScale = Vector3.zero;
        sptRank.transform.localScale = Vector3.zero;
        // Ranks 1–3 show a medal sprite and a matching background. Any other rank shows its number
        // on a plain background.
        switch(item.rank){
        case 1:
			sptRank.transform.localScale = Vector3.one;
            sptRank.spriteName = "ranking_01";
            sptBG.spriteName = "bp_ranking_bg01";
            break;
        case 2:
			sptRank.transform.localScale = Vector3.one;
            sptRank.spriteName = "ranking_02";
            sptBG.spriteName = "bp_ranking_bg02";
            break;
        case 3:
			sptRank.transform.localScale = Vector3.one;
            sptRank.spriteName = "ranking_03";
            sptBG.spriteName = "bp_ranking_bg03";
            break;
        default:
			lblRank.transform.localScale = Vector3.one;
            lblRank.text = item.rank.ToString();
            sptBG.spriteName = "right_task_listbg";
            break;
        }

        lblName.text = item.name;
        lblScore.text = item.score;
        lblBonus.text = item.bonus;
        resourceIcon.SetTexture(item.resourceIcon);
    }

    void OnDrag(Vector2 delta)
    {
        panelCtrl.OnDrag(delta);
    }
}
