/*
 * Binds one invitable entry from a FriendsKrUIInfo.KakaoItem: loads its icon texture, sets the
 * name, tags the invite button with kakaoId under FriendsKr_Apply and shows either the invite
 * button or the already-invited marker.
 */
using UnityEngine;

public class FriendsKrKakaoIdItem : MonoBehaviour
{
    public DynamicTexture iconDy;
    public UILabel nameLab;
    public UnityEngine.Transform applyTra;
    public UnityEngine.Transform applyedTra;
    public NGUIButtonEvent applyButtonEvent;
    public string kakaoId = string.Empty;

    public void SetInfo(FriendsKrUIInfo.KakaoItem info)
    {
        this.kakaoId = info.kakaoId;
        iconDy.SetTexture(info.icon);
        nameLab.text = info.name;
        SetState(info.canApply);
        applyButtonEvent.Tag = kakaoId;
        applyButtonEvent.EventName = "FriendsKr_Apply";
    }

    /// <summary>
    /// True shows applyTra and hides applyedTra, false does the reverse, so exactly one of the two
    /// is visible.
    /// </summary>
    public void SetState(bool canApply)
    {
        if (canApply)
        {
            applyTra.localScale = new Vector3(1, 1, 1);
            applyedTra.localScale = new Vector3(0, 0, 0);
        }
        else
        {
            applyTra.localScale = new Vector3(0, 0, 0);
            applyedTra.localScale = new Vector3(1, 1, 1);
        }
    }
}
