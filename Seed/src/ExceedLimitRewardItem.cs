/*
 * A reward row for a rank range that shows up to two reward icons with amounts. SetRank fills the
 * rank column, and SetItemNum switches between the one-reward and two-reward layouts.
 */
using UnityEngine;

public class ExceedLimitRewardItem : MonoBehaviour
{
    public UISprite icon;
    public UILabel rank;
    public DynamicTexture[] itemIcon;
	public UILabel[] itemNum;
	public int ItemID = -1;

    public string Rank
    {
        set
        {
            rank.text = value;
        }
    }

    void Awake()
    {
       
    }

    // Use this for initialization
    void Start()
    {

    }

    public void SetRank(int rankVal,int endRankVal)
    {
        // Only the start rank picks the branch. A range starting at 1, 2 or 3 shows just that
        // medal, while 4 to 10 shows "4-10" and 7 to 7 shows "7".
        switch (rankVal)
        {
            case 1:
                icon.spriteName = "ranking_01";
                icon.enabled = true;
                rank.enabled = false;
                break;
            case 2:
                icon.spriteName = "ranking_02";
                icon.enabled = true;
                rank.enabled = false;
                break;
            case 3:
                icon.spriteName = "ranking_03";
                icon.enabled = true;
                rank.enabled = false;
                break;
            default:

                icon.enabled = false;
                rank.enabled = true;
                if (rankVal == endRankVal)
                {
                    rank.text = rankVal.ToString();
                }
                else
                {
                    rank.text = rankVal.ToString() + "-" + endRankVal.ToString();
                }
                break;
        }
    }
	
	public void SetItemNum(int _num = 1)
	{
		// A value of exactly 1 moves the first reward right and hides the second slot. Any other
		// value, including 0, shows both slots side by side.
		if(_num == 1)
		{
			itemIcon[0].transform.localPosition = new Vector3(275.3f,-0.8995209f,0);
			itemNum[0].transform.localPosition = new Vector3(293.1f,-0.8995209f,0);
			itemIcon[1].transform.localScale = Vector3.zero;
			itemNum[1].enabled = false;
		}
		else
		{
			itemIcon[0].transform.localPosition = new Vector3(216.1999f,-0.8995209f,0);
			itemNum[0].transform.localPosition = new Vector3(233,-0.8995209f,0);
			itemNum[1].enabled = true;
			itemIcon[1].transform.localScale = Vector3.one;
		}
	}
	
	public void SetItemInfo(int index,string icon,string num)
	{
		// index must be 0 or 1, and it addresses the same slot in both parallel arrays.
		itemIcon[index].SetTexture(icon);
		itemNum[index].text = num;
	}
}
