using UnityEngine;

/// <summary>
/// One reward of a guild activity: icon, frame and count.
/// </summary>
public class MyGuildRewardItem : MonoBehaviour
{
	public DynamicTexture icon;
	public UISprite quality;
	public UILabel numLab;

	public void SetInfo(MyGuildUIInfo.RewardInfo info)
	{
		icon.SetTexture(info.icon);
		quality.spriteName = info.quality;
		numLab.text = info.num.ToString();
	}
}
