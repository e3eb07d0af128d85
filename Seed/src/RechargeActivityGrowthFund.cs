/*
 * Shows two growth-fund entries, each with a completed and an uncompleted label. SetInfo writes
 * both texts for each entry, and that entry's flag picks which of the pair is visible by scaling
 * one to one and the other to zero.
 */
using UnityEngine;

public class RechargeActivityGrowthFund : MonoBehaviour {

	public Transform complete1;
	public Transform uncomplete1;
	public UILabel completeLab1;
	public UILabel uncompleteLab1;
	
	public Transform complete2;
	public Transform uncomplete2;
	public UILabel completeLab2;
	public UILabel uncompleteLab2;
	
	
	public void SetInfo(string c1,string uc1,bool completeFlag1,string c2,string uc2,bool completeFlag2){
		completeLab1.text = c1;
		uncompleteLab1.text = uc1;
		if(completeFlag1){
			complete1.localScale = Vector3.one;
			uncomplete1.localScale = Vector3.zero;
		}
		else{
			complete1.localScale = Vector3.zero;
			uncomplete1.localScale = Vector3.one;
		}
		
		completeLab2.text = c2;
		uncompleteLab2.text = uc2;
		if(completeFlag2){
			complete2.localScale = Vector3.one;
			uncomplete2.localScale = Vector3.zero;
		}
		else{
			complete2.localScale = Vector3.zero;
			uncomplete2.localScale = Vector3.one;
		}
	}
}
