/*
 * Toggles a selection marker: selected shows allIcon and hides coolBg, and unselected does the
 * reverse.
 */
using UnityEngine;

public class WingTagItem : MonoBehaviour {
	
	public UISprite coolBg;
	public UISprite allIcon;

	public void SetIsSel(bool isSel)
	{
		if(isSel)
		{
			allIcon.enabled = true;
			coolBg.enabled  = false;
		}
		else
		{
			coolBg.enabled  = true;
			allIcon.enabled = false;
		}
	}
}
