/*
 * Sets the look of the skill group slots, using parallel arrays that share one index. It covers
 * the locked or open state, icon, level, new marker and a shared click effect.
 */
using UnityEngine;

public class SkillGroup : MonoBehaviour {

    public UISprite[] GroupLock;
    public UISprite[] GroupLockBg;
    public UISprite[] GroupChainBg;
    public UISprite[] GroupIcon;
    public UILabel[] GroupLv;
    public UISprite[] GroupLvBg;
    public Transform GroupEffect;
    public UISprite[] GroupConfirmBg;

    /// <summary>
    /// Open hides the lock sprites and shows the icon and level using the given sprite. Closed does
    /// the reverse and keeps the old icon sprite.
    /// </summary>
    public void SetGroupOpen(int index, bool isOpen, string icon = "")
    {
        if (isOpen)
        {
            GroupLock[index].enabled = false;
            GroupLockBg[index].enabled = false;
            GroupChainBg[index].enabled = false;
            GroupIcon[index].enabled = true;
            GroupLvBg[index].enabled = true;
            GroupLv[index].enabled = true;

            GroupIcon[index].spriteName = icon;
        }
        else
        {
            GroupLock[index].enabled = true;
            GroupLockBg[index].enabled = true;
            GroupChainBg[index].enabled = true;
            GroupIcon[index].enabled = false;
            GroupLv[index].enabled = false;
            GroupLvBg[index].enabled = false;
        }
    }

    public void SetGroupLv(int index,int lv)
    {
        GroupLv[index].text = lv.ToString();
    }

    /// <summary>
    /// The one effect transform moves in world space onto the lock sprite of the clicked group.
    /// </summary>
    public void SetClickGroupEffectByIndex(int index)
    {
        GroupEffect.position = GroupLock[index].transform.position;
    }
    public void SetGroupConfirmByIndex(int index, bool hasNew)
    {
        GroupConfirmBg[index].enabled = hasNew;
    }
}
