/*
 * Slides the object from an offset chosen by type into its authored local position when it starts
 * and on each later enable, and can slide it back out. isrun lets one tween run at a time. iTween
 * sends its oncomplete messages by method name; they clear isrun and fire the stored callback.
 */
using UnityEngine;

public class MoveWindowToHere : MonoBehaviour {

	public const float timeB = 0.38f;

	public const float delayB = 0.2f;

	public delegate void Complete();



	Vector3 begin;

	Vector3 distance;

	public int type;

	public float time;

	public float delay;

    private float _time;

    private float _delay;

	bool isStart = false;

	bool isrun = false;

	Complete MoveBackComplete;

	Complete MoveToComplete;

	void Start () {
		// Example for type 1: a window authored at (0,0,0) starts at (0,700,0), slides in to
		// (0,0,0), and MoveBack sends it on to (0,-700,0). An unknown type leaves begin at zero.
		switch(type)
		{
		case 0:
			begin = Vector3.zero;
		break;

		case 1:
			begin = new Vector3(0,-700,0);
		break;
		case 2:
			begin = new Vector3(1000,0,0);
		break;
		case 3:
			begin = new Vector3(-1000,0,0);
		break;
		}

		distance = transform.localPosition;
		transform.localPosition -= begin;

		isStart = true;
        _time = time;
        _delay = delay;

        // A time or delay of zero or less falls back to timeB or delayB, so a zero delay cannot be
        // chosen.
        if(time <= 0f)
        {
            _time = MoveWindowToHere.timeB;
        }

        if(delay <= 0f)
        {
            _delay = MoveWindowToHere.delayB;
        }

		init();
	}

	void init()
	{
		// OnEnable runs before Start on first activation, so this guard leaves the first slide to
		// Start.
		if(!isStart)
			return;
        MoveTo();
	}

	public void MoveBack(Complete complete = null)
	{
		if(isrun)
		{
			return;
		}
		isrun = true;

		MoveBackComplete = complete;
		iTween.MoveTo(gameObject, iTween.Hash("position",transform.localPosition + begin,
			"time",_time,"islocal", true, "easetype", iTween.EaseType.easeInOutElastic,"delay", _delay,
			"oncomplete","OnMoveBackComplete"));
		if(GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().PlayDelayed(0.4f);
		}
	}

	public void MoveTo(Complete complete = null)
	{
		if(isrun)
		{
			return;
		}
		isrun = true;

		MoveToComplete = complete;	
		iTween.MoveTo(gameObject, iTween.Hash("position",distance,
			"time",_time,"islocal", true,"easetype", iTween.EaseType.easeOutBack,"delay", _delay,
            "oncomplete", "OnMoveToComplete"));	
		if(GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().PlayDelayed(0.4f);
		}
	}

	void OnMoveBackComplete()
	{
		isrun = false;
		if(MoveBackComplete != null)
		{
			MoveBackComplete();
		}
	}

	void OnMoveToComplete()
	{
		isrun = false;
		if(MoveToComplete != null)
		{
			MoveToComplete();
		}
	}

	void OnEnable()
	{
		init();
	}
}
