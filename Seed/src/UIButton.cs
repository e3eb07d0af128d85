/*
 * Button that passes hover, press and click on only while isEnabled holds, and runs its onClick
 * delegates with current set to itself. Setting isEnabled toggles the collider, or the component
 * when there is none, and tweens to the matching colour through UpdateColor.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Button that can be pressed and can execute an event.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button")]
public class UIButton : UIButtonColor
{
    static public UIButton current;
    public Color disabledColor = Color.grey;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    protected override void OnEnable()
    {
        // A disabled button snaps to disabledColor at once; an enabled one is recoloured only
        // after it has started, keeping base behaviour when highlighted.
        if (isEnabled)
        {
            if (mStarted)
            {
                if (mHighlighted) base.OnEnable();
                else UpdateColor(true, false);
            }
        }
        else UpdateColor(false, true);
    }

    public override void OnHover(bool isOver)
    {
        if (isEnabled) base.OnHover(isOver);
    }

    public override void OnPress(bool isPressed)
    {
        if (isEnabled) base.OnPress(isPressed);
    }

    void OnClick()
    {
        if (isEnabled)
        {
            // current is set only while the delegates run, so handlers can find the sender; it is
            // null at all other times.
            current = this;
            EventDelegate.Execute(onClick);
            current = null;
        }
    }

    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = collider;
            return col && col.enabled;
        }
        set
        {
            Collider col = collider;
            if (col != null) col.enabled = value;
            else enabled = value;
            UpdateColor(value, false);
        }
    }

    public void UpdateColor(bool shouldBeEnabled, bool immediate)
    {
        if (tweenTarget)
        {
            if (!mStarted)
            {
                mStarted = true;
                Init();
            }

            Color c = shouldBeEnabled ? defaultColor : disabledColor;
            TweenColor tc = TweenColor.Begin(tweenTarget, 0.15f, c);

            // Immediate mode sets the final colour and stops the tween so no fade is seen.
            if (tc != null && immediate)
            {
                tc.color = c;
                tc.enabled = false;
            }
        }
    }
}
