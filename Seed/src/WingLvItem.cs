/*
 * Shows exactly one of three sprites on a list item, chosen by a state code of 0, 1 or 2.
 */
using UnityEngine;

public class WingLvItem : MonoBehaviour {
	
	public UISprite coolBg;
	public UISprite halfIcon;
	public UISprite allIcon;

	public void SetIcon(int tag)
	{
		switch(tag)
		{
		case 0:
			//coolBg
			coolBg.enabled = true;
			halfIcon.enabled  = false;
			allIcon.enabled   = false;
			break;
		case 1:
			//halfIcon
			coolBg.enabled = false;
			halfIcon.enabled  = true;
			allIcon.enabled   = false;
			break;
		case 2:
			//allIcon
			coolBg.enabled = false;
			halfIcon.enabled  = false;
			allIcon.enabled   = true;
			break;
		// Any other code changes nothing, so the sprites shown by the previous call stay visible.
		default :
			break;
		}
	}
}
