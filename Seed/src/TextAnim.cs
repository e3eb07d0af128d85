/*
 * Plays a four-label pop-in. Once bStart is set, the background shows and fTime counts down. Then
 * each label in turn scales in from 3.5 units larger than its size. After the last label, the
 * object hides itself and calls TextTip's finish callback.
 */
using UnityEngine;

public class TextAnim : MonoBehaviour
{
	public UISprite bg;						//背景
	public UISprite writebg;				//渐变黑
	public bool bStart;				//开始

	public UILabel[] labels = new UILabel[4];
	int index = 0;
	public float Circle = 0.2f;
	public float fTime = 0.15f;

	void Start()
	{
		init();
	}

	public void init()
	{
		
		writebg.alpha = 0;		//渐变黑
		bg.gameObject.SetActive(false);

		for (int k = 0;k < labels.Length;k++)
			labels[k].gameObject.SetActive(false);

	}

	void Update()
	{
		if (bStart)
		{
			bg.gameObject.SetActive(true);
			if(fTime > 0)
			{
				fTime -= Time.deltaTime;
			}
			else
			{
				bStart = false;
				JumpBegin();
				// Resets the countdown for the next run.
				fTime = 0.15f;
			}
			

		}

	}

	void JumpBegin()
	{
		labels[index].gameObject.SetActive(true);
		// The oncomplete callback chains to JumpEndOncomplete on this object, which moves index on
		// to the next label.
		iTween.ScaleFrom(labels[index].gameObject,iTween.Hash("scale", labels[index].gameObject.transform.localScale + new Vector3(3.5f,3.5f,3.5f), "time", Circle, "islocal", true, "oncomplete", "JumpEndOncomplete","oncompletetarget",gameObject));		//从某个值跳回来
	}


	void JumpEndOncomplete()
	{

		index ++ ;
		if(index >= labels.Length)
		{
			// index is reset so the next run starts again at the first label.
			index = 0;
			gameObject.SetActive(false);
			TextTip.Instance.finishEventCallBack();
			return;
		}
		JumpBegin();

	}


}
