/*
 * One row of the PvP ranking list. Write-only properties push text into the labels, and SetRank
 * picks the row style from the rank.
 */
using UnityEngine;

public class SinglePvpRankItem : MonoBehaviour {

    public UISprite icon;
    public UISprite bg;
    public UILabel itemName;
    public UILabel level;
    public UILabel rank;

    /// <summary>
    /// Setter only; the name cannot be read back.
    /// </summary>
    public string Name
    {
        set{ itemName.text = value; }
    }
    public string Level
    {
        set { level.text = value; }
    }
    public string Rank
    {
        set { rank.text = value; }
    }

    /// <summary>
    /// Ranks 1 to 3 get a 60-high background, their own sprite pair and a medal icon, with the
    /// number hidden. Any other value, including 0 or a negative one, gets a 50-high background and
    /// shows the number as text, so 7 shows "7".
    /// </summary>
    public void SetRank(int rankVal)
    {
        switch (rankVal)
        {
            case 1:
                bg.height = 60;
                bg.spriteName = "bp_ranking_bg01";
                icon.spriteName = "ranking_01";
                icon.enabled = true;
                rank.enabled = false;
                break;
            case 2:
                bg.height = 60;
                bg.spriteName = "bp_ranking_bg02";
                icon.spriteName = "ranking_02";
                icon.enabled = true;
                rank.enabled = false;
                break;
            case 3:
                bg.height = 60;
                bg.spriteName = "bp_ranking_bg03";
                icon.spriteName = "ranking_03";
                icon.enabled = true;
                rank.enabled = false;
                break;
            default:
                bg.height = 50;
                bg.spriteName = "pet_attribute_bigbg02";
                icon.enabled = false;
                rank.enabled = true;
                rank.text = rankVal.ToString();
                break;
        }
    }
}
