/*
 * Exposes two animation curves to the inspector; its lifecycle, click and update methods have
 * empty bodies.
 */
using UnityEngine;

public class testEnhancel : MonoBehaviour {

	void Awake()
	{
	}

	void Start()
	{
	}

	public AnimationCurve scaleAnimationCurve;
	public AnimationCurve positionXAnimationCurve;


	void OnClickScrollViewItem(GameObject obj)
	{
	}

	public void UpdateScrollViewItems(float xValue, float yValue, float scaleValue)
	{
	}

	public void SetSelectColor(bool isCenter) {
	}

}
