/*
 * Sets up a background colour tween and stores an event name and message that sendEvent later
 * passes to the game's GUI manager, so setEvent must run before sendEvent.
 */
using UnityEngine;

public class TalkCustom : MonoBehaviour
{
	public TweenColor bgTween;
	private string name;
	private string msg;
	public static TalkCustom Instance = null;
	private void Awake()
	{
		TalkCustom.Instance = this;
	}
	/// <summary>
	/// Does nothing when no tween is assigned; enable decides whether the tween runs with the given
	/// delay and duration.
	/// </summary>
	public void setTween(Color colorFrom, Color colorTo, float delay, float duration, bool enable)
	{
		if (this.bgTween != null)
		{
			this.bgTween.from = colorFrom;
			this.bgTween.to = colorTo;
			this.bgTween.duration = duration;
			this.bgTween.delay = delay;
			this.bgTween.enabled = enable;
		}
	}
	public void setEvent(string eventName, string eventMsg)
	{
		this.name = eventName;
		this.msg = eventMsg;
	}
	public void sendEvent()
	{
		Seed.App.game.guiMgr.sendEvnet(this.name, this.msg);
	}
}
