/*
 * Plays the result panel's intro. SetRecord picks which right-hand panel is shown and slides the
 * left panel in from 1500 units to the left. When the slide ends, the total and current damage are
 * written to their labels and a countdown starts; once it passes zero, canFinish becomes true.
 * numHurtTotal and numCurHurt must be set before the slide completes.
 */
using UnityEngine;

public class ExceedLimitFinish : MonoBehaviour
{
	
	public static ExceedLimitFinish Instance = null;
	
	public Transform rightInfoTran;
	public Transform rightInfoTranRecord;
	public Transform leftInfoTran;
	public UILabel lv;
	public UILabel nextLv;
	public UILabel hurtTotal;
	public UILabel curHurt;
	public UILabel nextHurtTotal;
	
	public int numHurtTotal = 0;
	public int numCurHurt = 0;
	public bool canFinish = false;
	
	public Vector3 leftPos = new Vector3(-186.49f,-10f,0f);
	public Vector3 leftRecordPos = new Vector3(-121.6f,-10f,0f);
	
	public bool isSetNum = false;
	public float setNumTime = 1.5f;

	// Use this for initialization
	void Awake ()
	{
		Instance = this;
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		if(isSetNum)
		{
			// setNumTime starts at 1.5, so canFinish turns true about 1.5 seconds after
			// OnMoveComplete. Nothing in this class resets it or isSetNum.
			setNumTime -= Time.deltaTime;
			if(setNumTime < 0)
			{
				canFinish = true;
			}
		}
	}
	
	public void SetRecord(bool isRecord)
	{
		if(isRecord)
		{
			rightInfoTranRecord.localScale = Vector3.one;
			rightInfoTran.localScale = Vector3.zero;
			leftInfoTran.localScale = Vector3.one;
			leftInfoTran.localPosition = leftRecordPos + new Vector3(-1500,0,0);
			// iTween calls OnMoveComplete by name on this gameObject after 0.6 seconds. Renaming
			// that method would silently stop the numbers and the countdown.
			iTween.MoveTo(leftInfoTran.gameObject,iTween.Hash("position",leftRecordPos,
	                                                                  "time",0.6f,
	                                                                    "islocal",true, 
			                                                            "easetype",iTween.EaseType.easeInOutElastic,
			                                                            "oncomplete","OnMoveComplete",
	                                                                   "oncompletetarget",this.gameObject));
	
		}
		else
		{
			rightInfoTranRecord.localScale = Vector3.zero;
			rightInfoTran.localScale = Vector3.one;
			leftInfoTran.localScale = Vector3.one;
			leftInfoTran.localPosition = leftPos + new Vector3(-1500,0,0);
			iTween.MoveTo(leftInfoTran.gameObject,iTween.Hash("position",leftPos,
	                                                                  "time",0.6f,
	                                                                    "islocal",true, 
			                                                            "easetype",iTween.EaseType.easeInOutElastic,
			                                                            "oncomplete","OnMoveComplete",
	                                                                   "oncompletetarget",this.gameObject));
		}
		
	}
	
	void OnMoveComplete()
	{
		isSetNum = true;
		hurtTotal.SetNumber(numHurtTotal,string.Empty);
		curHurt.SetNumber(numCurHurt,string.Empty);
	}
	
	
}
