/*
 * Sets the instructions text and clones the reward template once per entry, 100 units apart along
 * x beside the template; each call adds clones without removing earlier ones.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 竞技场介绍信息
/// </summary>
public class MyGuildActivityChallenge : MonoBehaviour {

	public UILabel instructionsLab;
	public GameObject copyItem;

	public void SetInfo(string instructions,List<MyGuildUIInfo.RewardInfo> list)
	{
		instructionsLab.text = instructions;
		for(int i = 0 ; i < list.Count ; i++)
		{
			GameObject temp = Instantiate(copyItem) as GameObject;
			temp.transform.parent = copyItem.transform.parent;
			temp.transform.localScale = Vector3.one;
			temp.transform.localPosition = new Vector3(100 * i,0,0);

			MyGuildRewardItem item = temp.GetComponent<MyGuildRewardItem>();
			item.SetInfo(list[i]);
		}
	}
}
