/*
 * Plays a timed sequence of clips, each either an image or a text with an audio clip. ShowClip
 * advances clipId and starts a clip, and ShowClipComplete plays its audio and shows the next
 * button. CloseClip, called on timeout or by the next button, moves on, or after the last clip
 * fades out and sends "illustration_close".
 */
using UnityEngine;
using System.Collections.Generic;

public class Illustration : MonoBehaviour {
	public static Illustration Instance = null;

	public UILabel textLab;
	public DynamicTexture texture;
	public GameObject panelObj;

	public AudioSource asPlayer;

	public Dictionary<int, IllustrationUIInfo.IllustrationInfo> uiInfoDic = new Dictionary<int, IllustrationUIInfo.IllustrationInfo>();

	private int clipId;
	private bool playFlag;
	private float durationMS;

	private bool firstImage = true;

	public Transform nextButton;
	public TweenUIObjectColorA tweenObj;

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		// While playing, durationMS counts down by frame time. At zero or below, CloseClip runs
		// and clears playFlag, so it fires once per clip.
		if (!playFlag) 
		{
			return;
		}

		if (durationMS > 0) 
		{
			durationMS -= Time.deltaTime;
		}
		else
		{
			CloseClip();
		}
	}

	public void Init(Dictionary<int, IllustrationUIInfo.IllustrationInfo> data)
	{
		uiInfoDic.Clear();
		
		for(int i = 0; i < data.Count; i++)
		{
			// Expects keys 0 to Count-1 in data; indexing a missing key throws.
			uiInfoDic.Add(i, data[i]);
		}

		// Set to -1 so that ShowClip's increment starts at clip 0.
		clipId = -1;
		ShowClip();
	}

	void ShowClip()
	{
		clipId++;
		if (uiInfoDic.ContainsKey(clipId)) 
		{
			playFlag = true;
			durationMS = uiInfoDic[clipId].timeMS;

			//图片
			if(uiInfoDic[clipId].imageName.CompareTo(string.Empty) != 0)
			{
				texture.SetTexture(uiInfoDic[clipId].imageName);
				if(firstImage)
				{
					firstImage = false;
					iTween.ScaleTo (texture.gameObject, iTween.Hash ("scale", Vector3.one, "time",0.3f ,"easetype", iTween.EaseType.spring, "oncomplete", "ShowClipComplete","oncompletetarget",gameObject));
				}
				else
				{
					iTween.ScaleTo (texture.gameObject, iTween.Hash ("scale", Vector3.one, "time",0.3f ,"easetype", iTween.EaseType.spring, "onComplete", "ShowClipComplete","oncompletetarget",gameObject));
				}
			}
			//文字
			else
			{
				textLab.text = uiInfoDic[clipId].text;
				ShowClipComplete();
			}
		}
	}

	public void CloseClip()
	{
		playFlag = false;
		asPlayer.Stop();
		nextButton.localScale = Vector3.zero;

		// Whether the current clip is an image decides how it leaves. An image is squashed to zero
		// height and ShowClip runs when the tween completes; text is cleared and the next clip
		// starts at once.
		if (uiInfoDic.ContainsKey(clipId + 1)) 
		{
			//图片
			if(uiInfoDic[clipId].imageName.CompareTo(string.Empty) != 0)
			{
				iTween.ScaleTo (texture.gameObject, iTween.Hash ("scale", new Vector3(1,0, 1), "time",0.3f ,"easetype", iTween.EaseType.spring, "onComplete", "ShowClip","oncompletetarget",gameObject));
			}
			//文字
			else
			{
				textLab.text = string.Empty;
				ShowClip();
			}
		}
		else
		{
			tweenObj.SetInfo (0.3f, 0f, 1f,0f,CloseIllustration);
		}
	}

	void ShowClipComplete()
	{
		asPlayer.clip = uiInfoDic[clipId].audClip;
		asPlayer.Play();
		nextButton.localScale = Vector3.one;
	}

	void CloseIllustration()
	{
		Seed.App.game.guiMgr.sendEvnet("illustration_close", string.Empty);
	}
}
