/*
 * Toggle button. On release it flips checkIcon unless UnCanceled holds it on, sends EventName with
 * "True" or "False" and EventIndexName with Index, then unchecks every button in otherChecks so
 * they act as one group.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Seed/ButtonEvent")]
public class CheckBtnEvent : MonoBehaviour
{
    public UISprite checkIcon;
    /// <summary>
    /// 是否需要点自己才能取消
    /// </summary>
    public bool UnCanceled;
    /// <summary>
    /// 按钮事件名
    /// </summary>
    public string EventName = string.Empty;
    private string tag = string.Empty;

    public string EventIndexName  =string.Empty;
    public string Index = string.Empty;
    /// <summary>
    /// 其他选中按钮
    /// </summary>
    public CheckBtnEvent[] otherChecks = new CheckBtnEvent[0];

    private void OnPress(bool isPressed)
    {
        if (isPressed) return;
        if (UnCanceled && checkIcon.enabled) return;
        checkIcon.enabled = !checkIcon.enabled;
        if (!string.IsNullOrEmpty(EventName))
        {
            tag = checkIcon.enabled.ToString();
            Seed.App.game.guiMgr.sendEvnet(EventName, tag);
        }
        if (!string.IsNullOrEmpty(EventIndexName))
        {
            Seed.App.game.guiMgr.sendEvnet(EventIndexName, Index);
        }
        // Other buttons are cleared even when this one was just switched off, which leaves the
        // whole group unchecked.
        for (int i = 0, len = otherChecks.Length; i < len; ++i)
        {
            if (otherChecks[i].checkIcon.enabled) otherChecks[i].checkIcon.enabled = false;
        }
    }
}
