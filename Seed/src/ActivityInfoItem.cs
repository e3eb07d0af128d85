using UnityEngine;

/// <summary>
/// A reward slot of an activity's introduction: icon, quality frame (box1_bg to box6_bg, none for
/// 0) and the glow of effect 1 to 4 (none for 0).
/// </summary>
public class ActivityInfoItem : MonoBehaviour
{
	public DynamicTexture icon;
	public UISprite quality;
	public UISprite effect;

	public void SetQuality(int value)
	{
		quality.enabled = value > 0;
		quality.spriteName = "box" + value + "_bg";
	}

	public void SetEffect(int index)
	{
		effect.enabled = index > 0;
		effect.spriteName = "effect" + index;
	}
}
