/*
 * Ranking screen. SetUI destroys the previous rows, marks the selected tab, sets the header,
 * resets the list position and clones one row per entry. Rows are kept in itemDic by uiId and are
 * placed 55 units apart. The scroll panel's bottom grows once there are more than eight rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ranking : MonoBehaviour {


	public static Ranking instance;

	public RankingTag[] tag;

	public RankingTitle title;

	public GameObject CopyItem;

	public Transform Trans;

	public UIPanelController uiPanelController;

	//保留所有tag的uil
	Dictionary<int,GameObject> itemDic = new Dictionary<int,GameObject> ();

	void DestroyitemDic(){
		foreach(GameObject go in itemDic.Values){
			Destroy(go);
		}
		itemDic.Clear ();

		// The scroll bottom is reset along with the rows, because AddItem only ever adds to it.
		uiPanelController.bottom = 0;
	}

	// Use this for initialization
	void Awake () {
		instance = this;
		// The template is hidden by zero scale, and clones get scale 1 in AddItem.
		CopyItem.transform.localScale = Vector3.zero;
	}

	void Start(){


	}
	
	//設定UI界面
	public void SetUI(Dictionary<int,RankingUIInfo.RankInfo> infoDic,int tagId,string titleTag1,string titleTag2){

		DestroyitemDic ();

		SetTag (tagId);

		title.SetUI (titleTag1, titleTag2);

		Trans.localPosition = Vector3.zero;

		// Entries are read by the keys 0 to Count-1, so infoDic must hold consecutive keys
		// starting at 0.
		for (int i=0; i<infoDic.Count; i++) {
			AddItem (infoDic[i]);
		}
	
	}

	void AddItem(RankingUIInfo.RankInfo info){
		int uiId = info.uiId;
		GameObject tmpObj = Instantiate (CopyItem) as GameObject;
			
		tmpObj.transform.parent = Trans;
		tmpObj.transform.localScale = new Vector3 (1, 1, 1);
		tmpObj.transform.localPosition = new Vector3 (0, uiId * -55, 0);
		RankingItem tmpNotice = tmpObj.GetComponent<RankingItem>();
		tmpNotice.SetInfo(info);
		// A repeated uiId throws here, because Dictionary.Add rejects duplicate keys.
		itemDic.Add(uiId,tmpObj);			
			
		// Each row past the eighth extends the scroll bottom by one row height, so 10 rows give
		// 110.
		if (itemDic.Count > 8) {
			uiPanelController.bottom += 55;
		}

	}

	//設定TAG
	void SetTag(int id){

		for (int i=0; i<tag.Length; i++) {
			if(i==id){
				tag[i].IsSelect(true);
			}else{
				tag[i].IsSelect(false);
			}
		}

	}
}
