using UnityEngine;

/// <summary>
/// A button's event: a click sends EventName with Tag to the screen handlers while ButtonEnable
/// is on.
/// </summary>
public class NGUIButtonEvent : MonoBehaviour
{
    public string EventName = string.Empty;
    public string Tag = string.Empty;
    public bool ButtonEnable = true;

    void OnClick()
    {
        if (ButtonEnable && !string.IsNullOrEmpty(EventName))
        {
            Seed.App.game.guiMgr.sendEvnet(EventName, Tag);
        }
    }
}
