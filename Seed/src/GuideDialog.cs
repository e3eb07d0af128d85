/*
 * Scales the guide character container to the screen width when the dialog wakes.
 */
using UnityEngine;

public class GuideDialog : MonoBehaviour {
	private const float width = 1366f;

	public static GuideDialog Instance = null;
	public UIRoot root;
	public UISprite TextBg;
	public UILabel Text;
	public BoxCollider boxCollider;

	public GUIModel guimodel;

	//引导人
	public Transform parent;

	void Awake()
	{
		Instance = this;

		// The scale is the screen width relative to a 1366-wide layout times the GUI camera size,
		// capped at 1 so the guide never grows past its authored size; a 1024-wide screen with
		// camera size 1 gives about 0.75.
		float scale = (float)Screen.width / width;
		
		float realscale = (float)scale * Seed.App.game.guiMgr.CameraSize;
		if (realscale > 1)
			realscale = 1;
		
		parent.localScale = new Vector3 (realscale, realscale, realscale);

	}
}
