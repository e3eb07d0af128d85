/*
 * Fills one card's UI from values it is given. Each icon setter hides its sprite when the name is
 * an empty string, and otherwise sets the sprite name and shows it. SetStar fills the star row,
 * and Setlvl fills the level label.
 */
using UnityEngine;

public class CardItem : MonoBehaviour
{
    public int id;
    public UISprite Bg;
    public UISprite IconBg;
    public UISprite IconCard;
    public UISprite IconPlayer;
    public UISprite[] starGroup;
    public UILabel lvl;

    void Awake ()
    {
	     
    }

    void Start()
    {
    }
	// Update is called once per frame
	void Update ()
    {
	
	}
    public void MoveToAim()
    {
    }
    void OnMoveComplete()
    {
    }

    public void SetPlayerIcon(string iconName)
    {
        // Only an exact empty string hides the icon. A null name is not equal to string.Empty, so
        // it takes the else branch.
        if (string.Empty == iconName)
        {
            IconPlayer.enabled = false;
        }
        else
        {
            IconPlayer.spriteName = iconName;
            IconPlayer.enabled = true;
        }
        
    }

    public void SetCardIcon(string iconName)
    {
        if (string.Empty == iconName)
        {
            IconCard.enabled = false;
        }
        else
        {
            IconCard.spriteName = iconName;
            IconCard.enabled = true;
        }
    }

    public void SetBgIcon(string iconName)
    {
        if (string.Empty == iconName)
        {
            IconBg.enabled = false;
        }
        else
        {
            IconBg.spriteName = iconName;
            IconBg.enabled = true;
        }
    }

    public void SetStar(int count, string str)
    {
        // Every slot is rewritten, so stars left over from an earlier call are cleared. With three
        // slots and count 2, slots 0 and 1 get str and slot 2 gets an empty name.
        for (int i = 0; i < starGroup.Length; ++i)
        {
            if(i < count)
                starGroup[i].spriteName = str;
            else
                starGroup[i].spriteName = string.Empty;
        }
    }

    public void Setlvl(int val)
    {
        // A level of 0 blanks the label, while 5 shows "Lv:5".
        if (val == 0)
        {
            lvl.text = string.Empty;
        }
        else
        {
            lvl.text = "Lv:" + val.ToString();
        }
    }
}
