// Stand-in for the NGUI UI kit: the tweens (alpha, color) and the spring that moves an object to a
// position. They run in Update on Time.deltaTime; a tween that plays once ends on its end value
// after its duration and then runs its onFinished delegates.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style;
    public float duration = 1f;
    public float delay;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    bool mStarted;
    float mElapsed;

    /// <summary>Back to the start: the next Update begins again after the delay.</summary>
    public void Reset()
    {
        mStarted = false;
        OnUpdate(0f);
    }

    void Update()
    {
        if (!mStarted) { mStarted = true; mElapsed = -delay; }
        mElapsed += Time.deltaTime;
        if (mElapsed < 0f) return;
        float f = duration > 0f ? mElapsed / duration : 1f;
        if (style == Style.Loop) f -= Mathf.Floor(f);
        else if (style == Style.PingPong) { f -= Mathf.Floor(f / 2f) * 2f; if (f > 1f) f = 2f - f; }
        else if (f >= 1f)
        {
            OnUpdate(1f);
            mStarted = false;
            enabled = false;
            EventDelegate.Execute(onFinished);
            return;
        }
        OnUpdate(f);
    }

    /// <summary>Applies the tween at factor f, 0 at the start and 1 at the end.</summary>
    protected abstract void OnUpdate(float f);

    internal static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tw = go.GetComponent<T>() ?? go.AddComponent<T>();
        tw.mStarted = false;
        tw.duration = duration;
        tw.enabled = true;
        return tw;
    }
}

/// <summary>Fades the UIRect (widget or panel) on its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float f)
    {
        UIRect r = GetComponent<UIRect>();
        if (r != null) r.alpha = Mathf.Lerp(from, to, f);
    }
}

/// <summary>Tints the widget on its object.</summary>
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;
    Color mColor = Color.white;

    public Color color
    {
        get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : mColor; }
        set { mColor = value; UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
    }

    protected override void OnUpdate(float f) { color = Color.Lerp(from, to, f); }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor tc = Begin<TweenColor>(go, duration);
        tc.from = tc.color;
        tc.to = color;
        if (duration <= 0f) { tc.OnUpdate(1f); tc.enabled = false; }
        return tc;
    }
}

/// <summary>Moves its object's local position toward a target, faster the higher the strength.</summary>
public class SpringPosition : MonoBehaviour
{
    Vector3 target;
    float strength = 10f;

    public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPosition sp = go.GetComponent<SpringPosition>() ?? go.AddComponent<SpringPosition>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Transform t = transform;
        t.localPosition = Vector3.Lerp(t.localPosition, target, 1f - Mathf.Exp(-strength * Time.deltaTime));
        if ((t.localPosition - target).sqrMagnitude < 0.01f)
        {
            t.localPosition = target;
            enabled = false;
        }
    }
}
