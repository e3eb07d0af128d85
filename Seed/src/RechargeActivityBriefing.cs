/*
 * Fills an activity briefing from a Briefing record. Time, content and price labels are written,
 * and the time-or-forever blocks, the recharge part and the purchase part are shown or hidden by
 * scaling to one or zero.
 */
using UnityEngine;

public class RechargeActivityBriefing : MonoBehaviour {
	
	public UILabel timeLab;
	public UILabel countdownLab;
	public UILabel contentLab;
	public UILabel priceLab;
	public Transform rechargeTra;
	public Transform purchaseTra;
	public Transform timeForeverTra;
	public Transform timeTra;

	public void SetInfo(RechargeActivityUIInfo.Briefing info){
		timeLab.text = info.time;
		// When forever is set, the dated block is hidden but its time text is still written.
		if(info.forever){
			timeTra.localScale = Vector3.zero;
			timeForeverTra.localScale = Vector3.one;
		}
		else{
			timeTra.localScale = Vector3.one;
			timeForeverTra.localScale = Vector3.zero;
		}
		
		contentLab.text = info.content;
		priceLab.text = info.price.ToString();
		
		if(info.recharge){
			rechargeTra.localScale = Vector3.one;
		}
		else{
			rechargeTra.localScale = Vector3.zero;
		}
		
		if(info.purchase){
			purchaseTra.localScale = Vector3.one;
		}
		else{
			purchaseTra.localScale = Vector3.zero;
		
		}
	}
}
