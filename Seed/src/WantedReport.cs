/*
 * Drives the report panel's animations with iTween and a per-frame alpha loop. Play slides the two
 * entries apart. OnStart begins an endless pulse on clicklabel: each 0.5 s scale-up calls
 * OnComplete1, which scales back down and then calls OnReset, which scales up again. Meanwhile
 * Update fades the same label's alpha between 1.0 and 0.5 once OnStart has set state to 1.
 */
using UnityEngine;

public class WantedReport : MonoBehaviour
{
    public Transform RankTrans_increase;                        // 排名增加动画
    public Transform RankTrans_reduce;                          // 排名减少动画
    public WantedListItem item1;
    public WantedListItem item2;

    public UILabel label1;

	public UILabel label2;
	
	public UILabel clicklabel;
	
	/// <summary>
	/// Cleared in Awake and set true the first time OnReset runs, that is, after one full
	/// grow-and-shrink pulse.
	/// </summary>
	public bool bClicked;
	
	/// <summary>
	/// 0 means idle (Update does nothing), 1 means alpha falling, 2 means alpha rising.
	/// </summary>
	public int state;
	public float fTime;

    public static WantedReport Instance = null;

    public Vector3 vPos = Vector3.zero;

    void Awake()
    {
        Instance = this;

        bClicked = false;

        // Keeps the increase animation's starting local position.
        vPos = RankTrans_increase.localPosition;
    }
	
	public void Play()
	{
        // item1 rises 45 units and item2 goes 45 below item1's current y, so the two end 90 apart
        // around item1's old height after 1 s.
        iTween.MoveTo(item1.gameObject, iTween.Hash(
            "position", new Vector3(item1.transform.localPosition.x, item1.transform.localPosition.y + 45.0f, 0.0f),
            "islocal", true,
            "time", 1.0f,
            "easetype", iTween.EaseType.easeInOutExpo,
			"oncomplete", "OnCompleteMove",
			"oncompletetarget", this.gameObject));
        iTween.MoveTo(item2.gameObject, iTween.Hash(
            "position", new Vector3(item2.transform.localPosition.x, item1.transform.localPosition.y - 45.0f, 0.0f),
            "islocal", true,
            "time", 1.0f,
            "easetype", iTween.EaseType.easeInOutExpo));
	}
	
	public void OnCompleteMove()
	{
	}

	public void OnStart()
	{
        state = 1;
		fTime = 0.5f;
		
		// iTween looks up the oncomplete names as methods on this GameObject, so renaming
		// OnComplete1 or OnReset breaks the loop.
		iTween.ScaleTo(clicklabel.gameObject, iTween.Hash(
            "scale", new Vector3(1.1f, 1.1f, 1.0f),
            "time", 0.5f,
			"islocal", true,
            "easetype", iTween.EaseType.linear,
			"oncomplete", "OnComplete1",
			"oncompletetarget", this.gameObject));
	}

    public void OnReset()
    {
        iTween.ScaleTo(clicklabel.gameObject, iTween.Hash(
            "scale", new Vector3(1.1f, 1.1f, 1.0f),
            "time", 0.5f,
            "islocal", true,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "OnComplete1",
            "oncompletetarget", this.gameObject));

        bClicked = true;
    }
	
	public void OnComplete1()
	{
		iTween.ScaleTo(clicklabel.gameObject, iTween.Hash(
            "scale", new Vector3(1.0f, 1.0f, 1.0f),
            "time", 0.5f,
            "islocal", true,
            "easetype", iTween.EaseType.linear,
			"oncomplete", "OnReset",
			"oncompletetarget", this.gameObject));
	}
	
	void Update()
	{
		// fTime falling from 0.5 to 0 takes alpha from 1.0 to 0.5, then state 2 climbs back, so
		// one fade cycle lasts about 1 s.
		if(state == 1)			// 减少
		{
			if(fTime>0.0f)
			{
				fTime -= Time.deltaTime;
				clicklabel.alpha = 0.5f + fTime;
			}
			else
			{
				state = 2;
				fTime = 0.0f;
			}
		}
		
		if(state == 2)			// 增加
		{
			fTime += Time.deltaTime;
			clicklabel.alpha = 0.5f + fTime;
			if(fTime >= 0.5f)
			{
				state = 1;
				fTime = 0.5f;
			}
		}
	}
}
