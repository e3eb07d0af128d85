using UnityEngine;

/// <summary>
/// A tab of the WinTap window: ActiveTap shows while it is chosen, DisActiveTap (the button the
/// player taps) otherwise; a locked tab shows its lock text.
/// </summary>
public class UIWinTapItem : MonoBehaviour
{
    public GameObject ActiveTap;
    public GameObject DisActiveTap;
    public UILabel activeLabel;
    public UILabel disActiveLabel;
    public UILabel lockLabel;
    public UISprite activeIcon;
    public UISprite disActiveIcon;
    public Transform lockTran;
    public UISprite Effect;

    public string ActiveLab
    {
        set { activeLabel.text = value; }
    }

    public string DisActiveLab
    {
        set { disActiveLabel.text = value; }
    }

    public string LockLab
    {
        set { lockLabel.text = value; }
    }

    public string ActiveIcon
    {
        set { activeIcon.spriteName = value; }
    }

    public string DisActiveIcon
    {
        set { disActiveIcon.spriteName = value; }
    }

    public void OnActive(bool active)
    {
        ActiveTap.SetActive(active);
        DisActiveTap.SetActive(!active);
    }
}
