/*
 * Builds a vertical list of target gift rows by cloning a hidden template once per info entry,
 * then fills each row's texts, button tag, collect state and gift packages. Rows are kept in a
 * dictionary keyed by uiId. The panel's bottom edge moves by 165 per row beyond three to fit the
 * list. UpdateUIList refreshes rows in place, adds missing ones and destroys extra ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TargetGift : MonoBehaviour
{
	public delegate void InitEnd();
	public static TargetGift Instance = null;
	public GameObject CopyItem;
	public Transform Trans;
	public UIPanelController uiPanelController;
	public TargetGift.InitEnd initEnd;
	public Dictionary<int, GameObject> itemList = new Dictionary<int, GameObject>();
	private void Awake()
	{
		TargetGift.Instance = this;
		this.CopyItem.transform.localScale = Vector3.zero;
	}
	/// <summary>
	/// Reads keys 0 to Count - 1 in order, so the dictionary must hold exactly those keys; initEnd
	/// must be set, since it is called unguarded.
	/// </summary>
	public void Init(Dictionary<int, GiftsUIInfo.TargetGiftInfo> infoList)
	{
		for (int i = 0; i < infoList.Count; i++)
		{
			this.AddItem(infoList[i], i);
		}
		this.initEnd();
	}
	private void AddItem(GiftsUIInfo.TargetGiftInfo info, int listId)
	{
		int uiId = info.uiId;
		GameObject gameObject = UnityEngine.Object.Instantiate(this.CopyItem) as GameObject;
		gameObject.gameObject.name = "gift" + uiId;
		gameObject.transform.parent = this.Trans;
		gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		// Rows stack downward 165 units apart by uiId, e.g. uiId 2 at y = -330.
		gameObject.transform.localPosition = new Vector3(0f, (float)(-165 * uiId), 0f);
		TargetGiftItem component = gameObject.GetComponent<TargetGiftItem>();
		this.SetInfo(component, info, listId);
		// Only the first row for a given uiId is kept in the list.
		if (!this.itemList.ContainsKey(uiId))
		{
			this.itemList.Add(uiId, gameObject);
		}
		// From the fourth listed row on, each addition extends the panel bottom by one row height.
		if (this.itemList.Count > 3)
		{
			this.uiPanelController.bottom += 165f;
		}
	}
	private void SetInfo(TargetGiftItem ui, GiftsUIInfo.TargetGiftInfo info, int listId)
	{
		ui.buttonEvent.Tag = info.targetId.ToString();
		ui.txtLab1.text = info.txt1;
		ui.txtLab2.text = info.txt2;
		// Exactly one of the two buttons is shown, by scale: collect when the target is reached,
		// otherwise the other one.
		if (info.reached)
		{
			ui.collectButton.localScale = Vector3.one;
			ui.cantColButton.localScale = Vector3.zero;
		}
		else
		{
			ui.collectButton.localScale = Vector3.zero;
			ui.cantColButton.localScale = Vector3.one;
		}
		// Each gift info fills the package slot with the same index, so a row must have at least
		// as many slots as gift infos.
		for (int i = 0; i < info.giftInfo.Length; i++)
		{
			ui.gp[i].SetInfo(info.giftInfo[i], i, listId, true);
		}
	}
	public void UpdateUIList(Dictionary<int, GiftsUIInfo.TargetGiftInfo> infoList)
	{
		int count = infoList.Count;
		for (int i = 0; i < count; i++)
		{
			// Rows are looked up by position i; any position without a row gets a new one.
			if (this.itemList.ContainsKey(i))
			{
				this.SetInfo(this.itemList[i].GetComponent<TargetGiftItem>(), infoList[i], i);
			}
			else
			{
				this.AddItem(infoList[i], i);
			}
		}
		// Rows keyed from the new count up to the old row count are destroyed, moving the panel
		// bottom back while three or more rows remain.
		int count2 = this.itemList.Count;
		for (int j = count; j < count2; j++)
		{
			if (this.itemList.ContainsKey(j))
			{
				UnityEngine.Object.Destroy(this.itemList[j]);
				this.itemList.Remove(j);
				if (this.itemList.Count >= 3)
				{
					this.uiPanelController.bottom -= 165f;
				}
			}
		}
	}
}
