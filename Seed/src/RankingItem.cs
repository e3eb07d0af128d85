/*
 * Fills one ranking row in one of two layouts. isBase rows show the rank, nickname and two values.
 * Other rows show a type name, a value and a rank that may be marked as out.
 */
using UnityEngine;

public class RankingItem : MonoBehaviour {

	public Transform itemBase;

	public RankingLevel level;

	public UILabel nickNameLab; 

	public UILabel valueLab1;

	public UILabel valueLab2; 

	//BG
	public UISprite bg;
	public Color bgRedColor;
	public Color bgGreenColor;

	public Color valueYellowColor;

	//Single
	public Transform itemMine;
	
	public UILabel typeNameLabM;
	public UILabel valueLabM;
	public RankingLevel levelM;


	public void SetInfo(RankingUIInfo.RankInfo info){

		if (info.isBase) {
			itemBase.localScale = Vector3.one;
			itemMine.localScale = Vector3.zero;
			
			level.SetValue (info.level, false);

			//跑馬燈, 活動紅色, 自己綠色
			if(info.level<4 && info.isMine==false){
				bg.color = bgRedColor;
			}
			if(info.isMine==true){
				bg.color = bgGreenColor;
			}

			nickNameLab.text = info.nickName;
			valueLab1.text = info.value1;
			valueLab2.text = info.value2;

			// The top three also get yellow text, including the player's own row.
			if(info.level<4){
				nickNameLab.color = valueYellowColor;
				valueLab1.color = valueYellowColor;
				valueLab2.color = valueYellowColor;
			}


		} else {
			itemBase.localScale = Vector3.zero;
			itemMine.localScale = Vector3.one;

			typeNameLabM.text = info.typeName;
			valueLabM.text = info.value1;
			levelM.SetValue (info.level, info.isOut);
		}
	}


}
