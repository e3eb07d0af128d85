/*
 * Builds a results list. Each AddMultiRankItem call clones the template into tras below the
 * previous row and records it in multiList, and the index lookup and SetRankSprite rely on that
 * insertion order. Rows can be found by index or by itemId, and SetCurBg highlights the row whose
 * id matches.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 多人决战结束跳出窗口
/// </summary>
public class MultiFightFinish : MonoBehaviour {

	public GameObject copyItem;
	public Transform tras;

	private List<MultiRankItem> multiList = new List<MultiRankItem>();

    public static MultiFightFinish Instance = null;

    void Awake()
    {
        Instance = this;
        // Zero scale hides the template while keeping it available for cloning.
        copyItem.transform.localScale = Vector3.zero;
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void AddMultiRankItem(long itemId,string rank,string name,string kill,string dead,string inter)
	{
		int index = multiList.Count;

		GameObject newObj = Instantiate(copyItem) as GameObject;
		newObj.transform.parent = tras;
		newObj.transform.localScale = new Vector3(1,1,1);
		// index is the count before adding, so rows go at y = 0, -40, -80 and so on, at the
		// template's x.
		newObj.transform.localPosition = new Vector3(copyItem.transform.localPosition.x,-40 * index,0);

		MultiRankItem item = newObj.GetComponent<MultiRankItem>();
		item.rankLabel.text = rank;
		item.nameLabel.text = name;
		item.killLabel.text = kill;
		item.deadLabel.text = dead;
		item.interLabel.text = inter;
		item.itemId = itemId;

		multiList.Add(item);
	}

	public MultiRankItem GetMultiRankItemByIndex(int index)
	{
		if(index < multiList.Count)
		{
			return multiList[index];
		}
		return null;
	}

	/// <summary>
	/// 更新排行第一，第二，第三
	/// </summary>
	public void SetRankSprite()
	{
		if(multiList.Count < 3)
		{
			return;
		}
		// The first three rows in insertion order get ranking_01 to ranking_03, so rows must be
		// added in rank order.
		for(int i = 0 ; i < 3 ; i++)
		{
			multiList[i].rankTex.enabled = true;
			multiList[i].rankTex.spriteName = "ranking_0" + (i + 1);
			multiList[i].rankLabel.enabled = false;
		}
	}

	/// <summary>
	/// 通过Id获取条目信息
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public MultiRankItem GetMultiRankItemById(long id)
	{
		for(int i = 0 ; i < multiList.Count ; i++)
		{
			MultiRankItem item = multiList[i];
			if(item.itemId == id)
			{
				return multiList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// 设置当前Item为选中状态
	/// </summary>
	/// <param name="id"></param>
	public void SetCurBg(long id)
	{
		// id must match an added row, since GetMultiRankItemById returns null otherwise. selBg is
		// enabled here and no other row is changed.
		MultiRankItem newItem = GetMultiRankItemById (id);
		
		newItem.rankLabel.color = Color.yellow;
		newItem.nameLabel.color = Color.yellow;
		newItem.killLabel.color = Color.yellow;
		newItem.deadLabel.color = Color.yellow;
		newItem.interLabel.color = Color.yellow;
		newItem.selBg.enabled = true;
	}
}
