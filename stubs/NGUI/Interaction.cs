// Stand-in for the NGUI UI kit: the interactive parts (grid, scroll view, input, toggle, slider,
// scroll bar, popup list, button color and scale), EventDelegate and Localization. They keep their
// values and run their callbacks when a value changes; nothing is drawn and no touch moves them.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback callback;

    public EventDelegate(Callback call) { callback = call; }

    public void Execute() { if (callback != null) callback(); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        foreach (EventDelegate d in list) if (d.callback == callback) return d;
        EventDelegate ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    /// <summary>Runs each delegate of the list; one removed by an earlier one is skipped.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate d in list.ToArray()) if (list.Contains(d)) d.Execute();
    }
}

public class UIWidgetContainer : MonoBehaviour { }

/// <summary>Lays its children out in cells, row by row (or column by column), in sibling order.</summary>
public class UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public bool repositionNow;

    void Start() { Reposition(); }

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    void Reposition()
    {
        int x = 0, y = 0;
        foreach (Transform t in transform)
        {
            if (hideInactive && !t.gameObject.activeSelf) continue;
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal ?
                new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null) sv.UpdateScrollbars(true);
    }
}

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    /// <summary>Called each time the scroll bars are brought up to date.</summary>
    public OnDragNotification onUpdateScrollbars;

    public void UpdateScrollbars(bool recalculateBounds)
    {
        if (onUpdateScrollbars != null) onUpdateScrollbars();
    }

    /// <summary>Follows the current touch; the stand-in has no touch, so the content stays where it is.</summary>
    public void Drag() { }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

public class UIInput : MonoBehaviour
{
    string mValue = string.Empty;

    public UILabel label;
    public string defaultText = string.Empty;

    public string value { get { return mValue; } set { mValue = value ?? string.Empty; } }

    internal override string Shown() { return mValue; }
}

/// <summary>A check box: keeps its state and runs onChange when the state changes (once at Start as well).</summary>
public class UIToggle : UIWidgetContainer
{
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool mIsActive, mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set { if (mStarted) Set(value); else startsActive = value; }
    }

    void Start()
    {
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    void Set(bool state)
    {
        if (mIsActive == state) return;
        mIsActive = state;
        EventDelegate.Execute(onChange);
    }

    internal override string Shown() { return value ? "on" : "off"; }
}

public class UIProgressBar : UIWidgetContainer
{
    float mValue = 1f;

    public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UIProgressBar
{
    float mSize = 1f;

    /// <summary>The share of the track that the bar fills, 0 to 1.</summary>
    public float barSize { get { return mSize; } set { mSize = Mathf.Clamp01(value); } }
}

public class UIPopupList : UIWidgetContainer
{
    /// <summary>The list whose onChange is running.</summary>
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    string mSelected;

    public string value
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            mSelected = value;
            UIPopupList old = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = old;
        }
    }
}

/// <summary>Tints tweenTarget's widget: its own color normally, hover while hovered, pressed while pressed.</summary>
public class UIButtonColor : UIWidgetContainer
{
    public GameObject tweenTarget;
    public Color hover = new Color(0.88f, 0.78f, 0.59f);
    public Color pressed = new Color(0.72f, 0.64f, 0.48f);
    public float duration = 0.2f;
    protected Color mColor = Color.white;
    protected bool mStarted;
    protected bool mHighlighted;

    public Color defaultColor
    {
        get { if (!mStarted) { mStarted = true; Init(); } return mColor; }
        set { if (!mStarted) { mStarted = true; Init(); } mColor = value; }
    }

    protected void Init()
    {
        if (tweenTarget == null) tweenTarget = gameObject;
        UIWidget w = tweenTarget.GetComponent<UIWidget>();
        if (w != null) mColor = w.color;
    }

    void Start()
    {
        if (!mStarted) { mStarted = true; Init(); }
    }

    protected virtual void OnEnable()
    {
        if (mStarted && tweenTarget != null) TweenColor.Begin(tweenTarget, 0f, mHighlighted ? hover : mColor);
    }

    public virtual void OnHover(bool isOver)
    {
        if (!enabled) return;
        if (!mStarted) { mStarted = true; Init(); }
        if (tweenTarget != null) TweenColor.Begin(tweenTarget, duration, isOver ? hover : mColor);
        mHighlighted = isOver;
    }

    public virtual void OnPress(bool isPressed)
    {
        if (!enabled) return;
        if (!mStarted) { mStarted = true; Init(); }
        if (tweenTarget != null) TweenColor.Begin(tweenTarget, duration, isPressed ? pressed : mHighlighted ? hover : mColor);
    }
}

/// <summary>Scales its target on hover and press; the stand-in has no hover or press of its own.</summary>
public class UIButtonScale : MonoBehaviour { }

/// <summary>The language table holder; there are no language assets, so the list is empty.</summary>
public class Localization : MonoBehaviour
{
    static Localization mInstance;

    public TextAsset[] languages;
    public string currentLanguage { get; set; }

    public static Localization instance
    {
        get
        {
            if (mInstance == null) mInstance = FindObjectOfType<Localization>();
            if (mInstance == null)
            {
                GameObject go = new GameObject("_Localization");
                DontDestroyOnLoad(go);
                mInstance = go.AddComponent<Localization>();
            }
            return mInstance;
        }
    }
}
