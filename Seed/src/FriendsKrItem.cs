/*
 * Binds one player row of a friend list from a FriendsKrUIInfo.GameFriendItem and forwards drags
 * on the row to a scroll collider on the FriendsKr singleton. SetInfo sets sprites and labels,
 * tags each present button with roleId so one handler can find the row, and decides whether the
 * action buttons or the offline-time label is visible. Many child widgets are optional and skipped
 * when null, but vipSpr, headIconSpr, nameLab, lvLab and the two player button events are used
 * unconditionally. SetButtonState can later flip the button/offline-label choice on a row that is
 * already built.
 */
using UnityEngine;

public class FriendsKrItem : MonoBehaviour
{
    public long roleId;
    public UnityEngine.Transform buttonTra;

    public void SetInfo(FriendsKrUIInfo.GameFriendItem info) {
        roleId = info.roleId;
        // An empty vip string hides the VIP sprite by scaling it to zero; any other value is used
        // as the sprite name.
        if (info.vip.CompareTo(string.Empty) == 0)
        {
            vipSpr.transform.localScale = new Vector3(0, 0, 0);
        }
        else
        {
            vipSpr.transform.localScale = new Vector3(1, 1, 1);
            vipSpr.spriteName = info.vip;
        }
        headIconSpr.spriteName = info.headIcon;

        nameLab.text = info.name;
        lvLab.text = info.lv;
        // An empty bg keeps whatever sprite bgSpr already shows.
        if (bgSpr != null && info.bg.CompareTo(string.Empty) != 0)
        {
            bgSpr.spriteName = info.bg;
        }
        if (fightLab != null)
        {
            fightLab.text = info.fight;
        }
        if (buttonTra != null)
        {
            if (info.showButton == true)
            {
                buttonTra.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                buttonTra.localScale = new Vector3(0, 0, 0);
            }
        }
        if (notOlTimeLab != null)
        {
            // The offline-time label is hidden when notOlTime is empty. Otherwise it is shown only
            // while the action buttons are hidden, since showButton true scales it to zero;
            // without a buttonTra its scale is left as it was and only its text is set.
            if (info.notOlTime.CompareTo(string.Empty) == 0)
            {
                notOlTimeLab.transform.localScale = new Vector3(0, 0, 0);
            }
            else
            {
                if (buttonTra != null)
                {
                    if (info.showButton == true)
                    {
                        notOlTimeLab.transform.localScale = new Vector3(0, 0, 0);
                    }
                    else
                    {
                        notOlTimeLab.transform.localScale = new Vector3(1, 1, 1);
                    }
                }
                notOlTimeLab.text = info.notOlTime;
            }
        }
        if (passButtonEvent != null)
        {
            passButtonEvent.Tag = roleId.ToString();
            passButtonEvent.EventName = "FriendsKr_Pass";
        }
        if (refuseButtonEvent != null)
        {
            refuseButtonEvent.Tag = roleId.ToString();
            refuseButtonEvent.EventName = "FriendsKr_Refuse";
        }
        if (addButtonEvent != null)
        {
            addButtonEvent.Tag = roleId.ToString();
            addButtonEvent.EventName = "FriendsKr_Add";
        }
        // Every button is tagged with the role id so one handler can look up which row was
        // pressed; the buttons carry the events their missing prefab gave them.
        playerButtonEvent.Tag = roleId.ToString();
        playerHeadButtonEvent.Tag = roleId.ToString();
        playerButtonEvent.EventName = playerHeadButtonEvent.EventName = "FriendsKr_Player";
    }

    /// <summary>
    /// Chooses which panel collider receives this row's drags: gfPanelCol when true, agfPanelCol
    /// when false.
    /// </summary>
    public bool isFriend = true;

    public UISprite headIconSpr;
    public UILabel nameLab;
    public UILabel lvLab;
    public UISprite bgSpr;
    public UILabel fightLab;
    public UILabel notOlTimeLab;

    public UISprite vipSpr;

    public NGUIButtonEvent passButtonEvent;
    public NGUIButtonEvent refuseButtonEvent;
    public NGUIButtonEvent addButtonEvent;
    public NGUIButtonEvent playerButtonEvent;
    public NGUIButtonEvent playerHeadButtonEvent;

    /// <summary>
    /// Passing the drag delta on lets the list scroll even when the drag starts on a row instead of
    /// on empty panel space.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (isFriend)
        {
            FriendsKr.Instance.gfPanelCol.OnDrag(delta);
        }
        else
        {
            FriendsKr.Instance.agfPanelCol.OnDrag(delta);
        }
    }

    /// <summary>
    /// Unlike SetInfo, this uses buttonTra and notOlTimeLab without null checks. When hiding the
    /// buttons it shows the offline label only if its text, as written by SetInfo, is non-empty.
    /// </summary>
    public void SetButtonState(bool isShow)
    {
        if (isShow == true)
        {
            buttonTra.localScale = new Vector3(1, 1, 1);
            notOlTimeLab.transform.localScale = new Vector3(0, 0, 0);
        }
        else
        {
            buttonTra.localScale = new Vector3(0, 0, 0);
            if (notOlTimeLab.text.CompareTo(string.Empty) != 0)
            {
                notOlTimeLab.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                notOlTimeLab.transform.localScale = new Vector3(0, 0, 0);
            }
        }
    }
}
