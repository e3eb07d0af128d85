/*
 * Fills an activity panel. SetActiveTag clones one tag per entry into a scrolling column.
 * SetExplainInfo shows the chosen entry's text, fills its rewards from a reused pool of clones and
 * selects the matching tag.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyGuildActivity : MonoBehaviour {

	public GameObject copyTag;
	public UIPanelController tagCol;
	public UILabel titleLab;
	public UILabel instructionsLab;
	public GameObject copyItem;
	public UILabel enterButtonLab;
	public Transform punchUpApplyTra;
	public UILabel punchUpApplyFeeLab;

	private List<MyGuildActivityTag> tagList = new List<MyGuildActivityTag>();
	private List<GameObject> itemObjList = new List<GameObject>();

	public static MyGuildActivity Instance = null;

	void Awake()
	{
		Instance = this;
	}

	public void SetActiveTag(List<MyGuildUIInfo.ActivityTag> list)
	{
		for(int i = 0 ; i < list.Count ; i++)
		{
			GameObject temp = Instantiate(copyTag) as GameObject;
			temp.transform.parent = tagCol.trans;
			temp.transform.localScale = Vector3.one;
			temp.transform.localPosition = new Vector3(0,-100 * i,0);

			MyGuildActivityTag tempTag = temp.GetComponent<MyGuildActivityTag>();
			tempTag.SetInfo(list[i]);

			tagList.Add(tempTag);
		}

		// The scroll limit is the column height minus the panel's clip height (clipRange.w),
		// floored at 0: 6 tags and a 400 clip give 600-400 = 200.
		tagCol.bottom = list.Count * 100.0f - tagCol.GetComponent<UIPanel>().clipRange.w;
		if(tagCol.bottom < 0)
		{
			tagCol.bottom = 0;
		}
	}

	public void SetExplainInfo(int index,string title,string buttonName,string instructions,List<MyGuildUIInfo.RewardInfo> list)
	{
		titleLab.text = title;
		instructionsLab.text = instructions;
		enterButtonLab.text = buttonName;

		//奖励
		int i;
		for(i = 0 ; i < list.Count ; i++)
		{
			// Clones are created only when the pool is short and are placed 100 units apart. Spare
			// ones from earlier calls are hidden by zero scale, so 3 rewards followed by 1 keeps 3
			// objects and shows 1.
			if(itemObjList.Count <= i)
			{
				GameObject temp = Instantiate(copyItem) as GameObject;
				temp.transform.parent = copyItem.transform.parent;
				temp.transform.localScale = Vector3.one;
				temp.transform.localPosition = new Vector3(100 * i,0,0);

				itemObjList.Add(temp);
			}
			else
			{
				itemObjList[i].transform.localScale = Vector3.one;
			}
			MyGuildRewardItem item = itemObjList[i].GetComponent<MyGuildRewardItem>();
			item.SetInfo(list[i]);
		}
		for(;i < itemObjList.Count ; i++)
		{
			itemObjList[i].transform.localScale = Vector3.zero;
		}

		// Only the tag at index is selected; an index outside the list selects none.
		for(int j = 0 ; j < tagList.Count ; j++)
		{
			tagList[j].IsSelect(j == index);
		}
	}
}
