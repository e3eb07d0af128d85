/*
 * One reward row: sets its name and score, marks the current row, and fills item icons and counts
 * by index.
 */
using UnityEngine;

public class SinglePvpRewardItem : MonoBehaviour {

    public UISprite icon;
    public UILabel itemName;
    public UILabel score;
    public UILabel curItem;
    public UISprite[] itemIcon;
    public UILabel[] itemNum;
    /// <summary>
    /// Stays -1 until SinglePvpRewardItems.CreateItems sets it to the row index.
    /// </summary>
    public int ItemID = -1;

    public string Name
    {
        set { itemName.text = value; }
    }

    public string Score
    {
        set { score.text = value; }
    }
	void Awake () 
    {
	}
	
	void Start () 
    {
	}
    public void SetIsCur(bool isCurPos)
    {
        // Enabling this label marks the row as the current one.
        curItem.enabled = isCurPos;
    }

    public void SetItemInfo(int index, string icon, string num)
    {
        itemIcon[index].spriteName = icon;
        itemNum[index].text = num;
    }
}
