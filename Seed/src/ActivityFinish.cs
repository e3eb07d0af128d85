using UnityEngine;

/// <summary>
/// The view of the "ActivityFinish" prefab: the time before the player leaves and its bar.
/// </summary>
public class ActivityFinish : MonoBehaviour
{
	public static ActivityFinish instance = null;

	public UILabel time;
	public UISprite bar;

	void Awake()
	{
		instance = this;
	}
}
