using UnityEngine;

/// <summary>
/// One piece of a pet equipment synthesis: its icon and quality frame.
/// </summary>
public class PetSynthItem : MonoBehaviour
{
    public DynamicTexture Icon;
    public UISprite qulity;

    public void SetIcon(string icon)
    {
        Icon.SetTexture(icon);
    }

    public void SetIconBg(string icon)
    {
        qulity.spriteName = icon;
    }
}
