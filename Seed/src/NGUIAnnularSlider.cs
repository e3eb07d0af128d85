using UnityEngine;

/// <summary>
/// A ring whose sprite fills round to currentvalue, from 0 to 1.
/// </summary>
public class NGUIAnnularSlider : MonoBehaviour
{
    public UISprite ring;

    public float currentvalue
    {
        get { return ring.fillAmount; }
        set { ring.fillAmount = Mathf.Clamp01(value); }
    }
}
