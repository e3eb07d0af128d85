using UnityEngine;

/// <summary>
/// A bar whose foreground sprite fills to currentvalue, from 0 to 1.
/// </summary>
public class NGUISlider : MonoBehaviour
{
    public UISprite foreground;

    public float currentvalue
    {
        get { return foreground.fillAmount; }
        set { foreground.fillAmount = Mathf.Clamp01(value); }
    }
}
