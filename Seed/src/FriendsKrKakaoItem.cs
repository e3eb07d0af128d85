/*
 * Binds one row of the second friend list from a FriendsKrUIInfo.KakaoFriendItem, showing and
 * hiding child transforms by scaling them between one and zero. SetInfo first fills the fields
 * shared by every entry and then returns early for entries on another server; only same-server
 * entries get VIP, role name, level, gift states and button tags. The gift buttons are tagged with
 * kakaoId while the add button is tagged with roleId, so handlers key gifts and friend requests by
 * different ids. SetGiveGiftState and SetGetGiftState can also be called alone to refresh one part
 * of a row.
 */
using UnityEngine;

public class FriendsKrKakaoItem : MonoBehaviour
{
    public long roleId;
    public UISprite bgSpr;
    public UISprite vipSpr;
    public UISprite headIconSpr;
    public UnityEngine.Transform addTra;
    public DynamicTexture kakaoIconDy;
    public UnityEngine.Transform ssTra;
    public UnityEngine.Transform nssTra;
    public UnityEngine.Transform giveTra;
    public UnityEngine.Transform canGetTra;
    public UnityEngine.Transform cantGetTra;
    public UILabel nameLab;
    public UILabel lvLab;
    public UILabel olStateLab;
    public UILabel giveTimeLab;

    public NGUIButtonEvent giveButtonEvent;
    public NGUIButtonEvent getButtonEvent;
    public NGUIButtonEvent addButtonEvent;
    /// <summary>
    /// SetInfo writes the same name into every label of this array.
    /// </summary>
    public UILabel[] kakaoNameLab = new UILabel[2];

    public string kakaoId = string.Empty;
    public void SetInfo(FriendsKrUIInfo.KakaoFriendItem info)
    {
        roleId = info.roleId;
        kakaoId = info.kakaoId;
        bgSpr.spriteName = info.bg;
        headIconSpr.spriteName = info.headIcon;
        if (info.canAddGameFriend)
        {
            addTra.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            addTra.localScale = new Vector3(0, 0, 0);
        }
        kakaoIconDy.SetTexture(info.kakaoIcon);
        for (int i = 0; i < kakaoNameLab.Length; i++)
        {
            kakaoNameLab[i].text = info.kakaoName;
        }
        olStateLab.text = info.olState;
        // For other-server entries the early return leaves the VIP sprite, name, level, gift
        // markers and button tags as the prefab or an earlier SetInfo left them.
        if (info.sameServer)
        {
            ssTra.localScale = new Vector3(1, 1, 1);
            nssTra.localScale = new Vector3(0, 0, 0);
        }
        else
        {
            ssTra.localScale = new Vector3(0, 0, 0);
            nssTra.localScale = new Vector3(1, 1, 1);
            return;
        }
        if (info.vip.CompareTo(string.Empty) != 0)
        {
            vipSpr.transform.localScale = new Vector3(1, 1, 1);
            vipSpr.spriteName = info.vip;
        }
        else
        {
            vipSpr.transform.localScale = new Vector3(0, 0, 0);
        }

        nameLab.text = info.roleName;
        lvLab.text = info.lv;
        SetGiveGiftState(info.giveGiftCountdownTime);
        SetGetGiftState(info.canGetGift);
        giveButtonEvent.Tag = kakaoId.ToString();
        getButtonEvent.Tag = kakaoId.ToString();
        addButtonEvent.Tag = roleId.ToString();
        giveButtonEvent.EventName = "FriendsKr_GiveGift";
        getButtonEvent.EventName = "FriendsKr_GetGift";
        addButtonEvent.EventName = "FriendsKr_Add";
    }

    public void SetGetGiftState(bool canGet)
    {
        if (canGet)
        {
            canGetTra.localScale = new Vector3(1, 1, 1);
            cantGetTra.localScale = new Vector3(0, 0, 0);
        }
        else
        {
            canGetTra.localScale = new Vector3(0, 0, 0);
            cantGetTra.localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// An empty time means a gift can be given now, so the give button shows and the countdown
    /// label hides. Any other string hides the button and is displayed as the countdown text.
    /// </summary>
    public void SetGiveGiftState(string time)
    {
        if (time.CompareTo(string.Empty) == 0)
        {
            giveTimeLab.transform.localScale = new Vector3(0, 0, 0);
            giveTra.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            giveTimeLab.transform.localScale = new Vector3(1, 1, 1);
            giveTra.localScale = new Vector3(0, 0, 0);
            giveTimeLab.text = time;
        }
    }

    public void SetAddKakaoFriend()
    {

    }
}
