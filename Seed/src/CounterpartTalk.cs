/*
 * Plays a one-shot, three-second color tween on the title number and name labels as soon as the
 * object wakes. Once the name tween finishes, it sends a "CounterpartTalk_Finish" event through
 * the GUI manager. Only the name tween's completion is hooked to that event.
 */
using UnityEngine;

public class CounterpartTalk : MonoBehaviour 
{
	public static CounterpartTalk Instance = null;
	
	public UILabel titleNo;
	public UILabel titleName;
	
	public TweenColor titleNoTween;
	public TweenColor titleNameTween;

	void Awake () 
	{
		Instance = this;
		InitTweens();
	}
	
	public void InitTweens()
	{
		titleNoTween.style = UITweener.Style.Once;
		titleNoTween.duration = 3.0f;
		titleNameTween.style = UITweener.Style.Once;
		titleNameTween.duration = 3.0f;
		EventDelegate.Add(titleNameTween.onFinished, sendEvent);
		
		titleNoTween.enabled = true;
		titleNameTween.enabled = true;
		
		titleNoTween.gameObject.SetActive(true);
		titleNameTween.gameObject.SetActive(true);
	}

    public void setTitleNo(string text)
    {
       titleNo.text = text;
    }

    public void setTitleName(string text)
    {
        titleName.text = text;

    }
	
	public void sendEvent()
	{
		Seed.App.game.guiMgr.sendEvnet("CounterpartTalk_Finish",string.Empty);
	}
}
