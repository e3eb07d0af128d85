/*
 * Header for the ranking list. When both strings are empty it shows the mine layout; otherwise it
 * shows the base layout filled with the two column texts.
 */
using UnityEngine;

public class RankingTitle : MonoBehaviour {

	public Transform titleBase;
	public Transform titleMine;
	
	public UILabel valueLab1;
	public UILabel valueLab2;


	public void SetUI(string v1="",string v2=""){
		if(v1.CompareTo(string.Empty)==0 && v2.CompareTo(string.Empty)==0){
			titleBase.localScale = Vector3.zero;
			titleMine.localScale = Vector3.one;
		}else{
			titleBase.localScale = Vector3.one;
			titleMine.localScale = Vector3.zero;
			
			valueLab1.text = v1;
			valueLab2.text = v2;
		}
	}



}
