/*
 * A click ends the current illustration clip early through CloseClip.
 */
using UnityEngine;

public class IllustrationNextButton : MonoBehaviour {
	void OnClick()
	{
		Illustration.Instance.CloseClip();
	}
}
