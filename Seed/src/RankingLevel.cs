/*
 * Shows a rank: 1 to 3 as badge transforms and anything else as a number. When isOut is set, it
 * shows the out label and hides the rank.
 */
using UnityEngine;

public class RankingLevel : MonoBehaviour {

	public Transform baseTran;
	public Transform lv1;
	public Transform lv2;
	public Transform lv3;
	public UILabel valuelab;
	
	public UILabel outLab;

	public Color redColor;
	public Color greenColor;
	
	public void SetValue(int value,bool isOut=false)
	{
		if(isOut==false){
		
			// Cleared first, so badge ranks show no number.
			valuelab.text = string.Empty;
			if(value == 1)
			{
				lv1.localScale = Vector3.one;
				return ;
			}
			if(value == 2)
			{
				lv2.localScale = Vector3.one;
				return ;
			}
			if(value == 3)
			{
				lv3.localScale = Vector3.one;
				return ;
			}
			
			valuelab.text = value.ToString();
		}else{
			outLab.transform.localScale = Vector3.one;
			baseTran.localScale = Vector3.zero;
		}
	}
}
