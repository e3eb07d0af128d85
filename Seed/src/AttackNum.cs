/*
 * Shows one damage number that pops in, settles and then disappears, all by scale. Play tweens it
 * from zero to an overshoot, OnComplete1 shrinks it to normal size, OnComplete2 starts a
 * half-second timer, and Update hides it when that timer runs out.
 */
using System.Xml.Serialization;
using UnityEngine;

public class AttackNum : MonoBehaviour 
{
    public static AttackNum Instance = null;
	public UILabel Num;
	private float lifetime = 0f;

	void Awake()
	{
		Instance = this;
		transform.localScale = Vector3.zero;
	}

	void Update()
	{
		if (lifetime > 0)
		{
			lifetime -= Time.deltaTime;
			if (lifetime <= 0)
			{
				// -1 stops the countdown until OnComplete2 starts a new one.
				lifetime = -1;
				transform.localScale = Vector3.zero;
			}
		}
	}

	public void Play(int num)
	{
		Num.text = num.ToString();
		gameObject.transform.localScale = new Vector3(0f, 0f, 1f);
		// Below 50 the number is white with a 1.2 overshoot, from 50 to 99 yellow with 1.3, and
		// 100 or more red with 1.4.
		if (num < 50)
		{
			Num.gradientBottom = new Color(1f, 1f, 1f, 1f);
			
			iTween.ScaleTo(
				gameObject,
				iTween.Hash(
				"scale", new Vector3(1.2f, 1.2f, 1f),
				"time", 0.2f,
				"islocal", true,
				"oncomplete", "OnComplete1"
				));
		}
		else if (num >= 50 && num < 100)
		{
			Num.gradientBottom = new Color(1f, 1f, 0f, 1f);
			
			iTween.ScaleTo(
				gameObject,
				iTween.Hash(
				"scale", new Vector3(1.3f, 1.3f, 1f),
				"time", 0.2f,
				"islocal", true,
				"oncomplete", "OnComplete1"
				));
		}
		else
		{
			Num.gradientBottom = new Color(1f, 0f, 0f, 1f);
			
			iTween.ScaleTo(
				gameObject,
				iTween.Hash(
				"scale", new Vector3(1.4f, 1.4f, 1f),
				"time", 0.2f,
				"islocal", true,
				"oncomplete", "OnComplete1"
				));
		}
	}

	void OnComplete1()
	{
		iTween.ScaleTo(
			gameObject,
			iTween.Hash(
			"scale", new Vector3(1f, 1f, 1f),
			"time", 0.05f,
			"islocal", true,
			"oncomplete", "OnComplete2"
			));
	}

	void OnComplete2()
	{
		lifetime = 0.5f;
	}
}
