/*
 * Makes a world-space label follow a target at a fixed offset and keeps its name and title text at
 * the same rotation as the main scene camera. It removes itself through the resource manager once
 * the target is gone or inactive. The title text and its background mesh are always styled as a
 * pair.
 */
using UnityEngine;

public class ActorItem : MonoBehaviour
{
	public GameObject Trans;
	public TextMesh textMesh;
	public GameObject textBg;
	public GameObject Target;
	public GameObject VIP;
	public GameObject Title;
	public BloodItem Blood;
	public Vector3 Offset = Vector3.zero;
	private Transform SceneCamera;

	public Transform titleTra;
	public TextMesh titleTextMesh;
	public TextMesh titleBgMesh;

	void Start()
	{
		// Cached in Start, so the scene manager's main camera must exist before the first Update.
		SceneCamera = Seed.App.game.sceneMgr.sceneCamera.MainCamera.transform;
	}

	void Update()
	{
		if (Target != null)
		{
            transform.position = Target.transform.position + Offset;
			textMesh.transform.eulerAngles = SceneCamera.eulerAngles;
			titleBgMesh.transform.eulerAngles = SceneCamera.eulerAngles;
			if (!Target.activeSelf)
			{
				Seed.App.game.resMgr.Destory(gameObject, false, true);
			}
		}
		else
		{
			Seed.App.game.resMgr.Destory(gameObject, false, true);
		}
	}

    public void ShowTitle(bool isShow, string title = "")
    {
		if (isShow)
		{
			titleTra.localScale = Vector3.one;
			// The text draws one queue slot after its background mesh, so it renders on top.
			titleTextMesh.renderer.material.renderQueue = titleBgMesh.renderer.material.renderQueue + 1;
			titleTextMesh.text = title;
			titleBgMesh.text = title;
		}
        else
			titleTra.localScale = Vector3.zero;
    }

	public void SetTitle(Vector3 postion, Vector3 eulerAngles, float characterSize, int fontSize)
	{
		titleTra.transform.localPosition = postion;
		titleTextMesh.transform.eulerAngles = eulerAngles;
		titleBgMesh.transform.eulerAngles = eulerAngles;
		titleTextMesh.characterSize = characterSize;
		titleBgMesh.characterSize = characterSize;
		titleTextMesh.fontSize = fontSize;
		titleBgMesh.fontSize = fontSize;
		// Both texts are cleared, so a title shows only after a call to ShowTitle(true, ...).
		titleTextMesh.text = string.Empty;
		titleBgMesh.text = string.Empty;
   	}
}
