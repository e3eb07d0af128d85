/*
 * Singleton panel that shows a stamina amount with either a time label or a period label.
 * SetStaminaValue picks which one is visible by scaling it to one and the other to zero. SetTime
 * and SetPeriod fill the texts.
 */
using UnityEngine;

public class ReceiveStamina : MonoBehaviour {

	public UILabel value;
	public UILabel time;
	public UILabel period;

	public Transform timeTra;
	public Transform periodTra;
	

	public static ReceiveStamina Instance=null;
	void Awake () {
		Instance=this;	
	}
	
	public void SetStaminaValue(int v,bool isObjectTime){
		value.text=v.ToString();

		if(isObjectTime){
			timeTra.localScale=Vector3.one;
			periodTra.localScale=Vector3.zero;
		}
		else{
			timeTra.localScale=Vector3.zero;
			periodTra.localScale=Vector3.one;
		}
	}
	
	public void SetTime(string t){
		time.text=t;
	}
	
	public void SetPeriod(string p){
		period.text=p;
	}
	

}
