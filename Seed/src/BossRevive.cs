using UnityEngine;

/// <summary>
/// Revive prompt of the boss and tower fights: texts, the countdown with its bar, the revive,
/// stamina-revive and leave buttons and the auto-revive box.
/// </summary>
public class BossRevive : MonoBehaviour
{
    public static BossRevive Instance = null;

    public UILabel desc1;
    public UILabel desc2;
    public UILabel value;
    public UILabel time;
    public UISprite bar;
    public UILabel Diamond;
    public UILabel staminalabel;
    public UIToggle autoRevive;
    public Transform revivebutton;
    public Transform reviveStaminaBtn;
    public Transform leavebutton;

    /// <summary>
    /// Where the revive button stands beside the leave button, kept from the prefab.
    /// </summary>
    public Vector3 vPos = Vector3.zero;

    void Awake()
    {
        Instance = this;
        vPos = revivebutton.localPosition;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
