/*
 * Fills one reward row from a FriendsKrUIInfo.ApplyKakaoReward. SetInfo picks one of three state
 * markers, copies the reward name into every label in nameLab, and tags the claim button with the
 * row's index under FriendsKr_GetReward so a shared handler can tell rows apart.
 */
using UnityEngine;

public class FriendsKrApplyRewardItem : MonoBehaviour
{
    public UILabel[] nameLab = new UILabel[3];
    public int needNumb = 0;
    public UnityEngine.Transform canGetTra;
    public UnityEngine.Transform cantGetTra;
    public UnityEngine.Transform getedTra;
    public NGUIButtonEvent getButtonEvent;
    public int index = 0;

    public void SetInfo(FriendsKrUIInfo.ApplyKakaoReward info)
    {
        this.needNumb = info.needNumb;
        this.index = info.index;
        // canGet is checked before geted, so a reward flagged both ways shows as claimable (state
        // 0); with neither flag set it shows state 1.
        if (info.canGet)
        {
            SetState(0);
        }
        else if (info.geted)
        {
            SetState(2);
        }
        else
        {
            SetState(1);
        }
        for (int i = 0; i < nameLab.Length; i++)
        {
            this.nameLab[i].text = info.name;
        }
        getButtonEvent.Tag = info.index.ToString();
        getButtonEvent.EventName = "FriendsKr_GetReward";
    }

    /// <summary>
    /// State 0 shows canGetTra, 1 shows cantGetTra and 2 shows getedTra, hiding the other two by
    /// scaling them to zero; any other value leaves all three scales unchanged.
    /// </summary>
    public void SetState(int state)
    {
        if (state == 0)
        {
            canGetTra.localScale = new Vector3(1, 1, 1);
            cantGetTra.localScale = new Vector3(0, 0, 0);
            getedTra.localScale = new Vector3(0, 0, 0);
        }
        else if (state == 1)
        {
            canGetTra.localScale = new Vector3(0, 0, 0);
            cantGetTra.localScale = new Vector3(1, 1, 1);
            getedTra.localScale = new Vector3(0, 0, 0);
        }
        else if (state == 2)
        {
            canGetTra.localScale = new Vector3(0, 0, 0);
            cantGetTra.localScale = new Vector3(0, 0, 0);
            getedTra.localScale = new Vector3(1, 1, 1);
        }
    }
}
