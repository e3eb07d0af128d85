// Stand-in for the NGUI UI kit: the widgets (label, sprite, texture) and the panel and root that
// hold them. They keep what the game sets (text, sprite, color, size, depth) and draw nothing; a
// label lays its text out in fixed-size glyph cells so that its size and vertices follow the text.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    Color mColor = Color.white;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public Vector2 localSize { get { return new Vector2(width, height); } }
    /// <summary>Nothing is drawn, so no widget has a draw call.</summary>
    public UIDrawCall drawCall { get { return null; } }

    public void MarkAsChanged() { }
}

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue;
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    const int Glyph = 16;
    string mText = string.Empty;
    Overflow mOverflow;
    bool mStarted;

    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);

    public string text { get { return mText; } set { mText = value ?? string.Empty; Fit(); } }
    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; Fit(); } }
    /// <summary>True once the label has started (its text has been laid out).</summary>
    public bool MStarted { get { return mStarted; } }

    void Start() { mStarted = true; }

    /// <summary>Shows number formatted with format ("+#" gives "+5"); from is where a count-up would start.</summary>
    public void SetNumber(int number, int from, string format) { text = number.ToString(format); }
    public void SetNumber(int number, string format) { SetNumber(number, 0, format); }

    /// <summary>One quad per character (bottom-left, top-left, top-right, bottom-right), lines going down from 0.</summary>
    public void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        foreach (Vector2 cell in Cells())
        {
            float x = cell.x, y = cell.y;
            verts.Add(new Vector3(x, y - Glyph)); verts.Add(new Vector3(x, y));
            verts.Add(new Vector3(x + Glyph, y)); verts.Add(new Vector3(x + Glyph, y - Glyph));
            for (int i = 0; i < 4; i++) { uvs.Add(Vector2.zero); cols.Add(color); }
        }
    }

    // Top-left corner of each character's cell; lines wrap at the width unless the label grows freely.
    List<Vector2> Cells()
    {
        List<Vector2> cells = new List<Vector2>();
        int perLine = mOverflow == Overflow.ResizeFreely ? int.MaxValue : Math.Max(1, width / Glyph);
        int col = 0, line = 0;
        foreach (char c in mText)
        {
            if (c == '\n') { col = 0; line++; continue; }
            if (col >= perLine) { col = 0; line++; }
            cells.Add(new Vector2(col++ * Glyph, -line * Glyph));
        }
        return cells;
    }

    void Fit()
    {
        if (mOverflow != Overflow.ResizeFreely && mOverflow != Overflow.ResizeHeight) return;
        List<Vector2> cells = Cells();
        float right = 0f, bottom = 0f;
        foreach (Vector2 c in cells) { right = Math.Max(right, c.x + Glyph); bottom = Math.Min(bottom, c.y - Glyph); }
        if (mOverflow == Overflow.ResizeFreely) width = Math.Max(1, (int)right);
        height = Math.Max(Glyph, (int)-bottom);
    }

    internal override string Shown() { return enabled ? mText : null; }
}

public class UISprite : UIWidget
{
    UISpriteData mSprite;

    public string spriteName { get; set; } = string.Empty;
    public float fillAmount { get; set; } = 1f;

    /// <summary>The current sprite's data; there is no atlas, so each sprite name gets blank data kept here.</summary>
    public UISpriteData GetAtlasSprite()
    {
        if (mSprite == null || mSprite.name != spriteName) mSprite = new UISpriteData { name = spriteName };
        return mSprite;
    }
}

public class UISpriteData
{
    public string name;
    public int paddingLeft, paddingRight, paddingTop, paddingBottom;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIPanel : UIRect
{
    float mAlpha = 1f;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public int depth { get; set; }
    /// <summary>Clip area: x, y its centre, z, w its width and height.</summary>
    public Vector4 clipRange { get; set; }
    public Vector2 clipSoftness { get; set; } = new Vector2(4f, 4f);
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 640;
    public int activeHeight { get { return manualHeight; } }
}

public class UIAnchor : MonoBehaviour { }

public class UITextList : MonoBehaviour
{
    readonly List<string> lines = new List<string>();

    /// <summary>Adds one line; its tag would go to a click on the line, and nothing reads it here.</summary>
    public void Add(string text, string tag) { lines.Add(text); }

    internal override string Shown() { return lines.Count == 0 ? null : string.Join("\n", lines); }
}
