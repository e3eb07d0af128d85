using UnityEngine;

/// <summary>
/// The blessing bar of a god tree: filled by the blessings against those the next level needs.
/// </summary>
public class BlessBarControl : MonoBehaviour
{
	public UISprite progressBar;
	public UILabel numLabel;

	public void SetBlessProgress(int curVal, int needVal)
	{
		progressBar.fillAmount = needVal > 0 ? Mathf.Clamp01((float)curVal / needVal) : 0f;
		numLabel.text = curVal + "/" + needVal;
	}
}
