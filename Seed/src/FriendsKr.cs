/*
 * Fills four friend panels: game friends, game friends to add, Kakao friends, and Kakao contacts
 * to invite together with a reward bar. Each list keeps a pool of row objects cloned from a
 * template and reused across calls. Rows beyond the new data are hidden by zero scale and their
 * roleId is reset to 0 (kakaoId to empty), which the lookup methods use to tell used rows from
 * spare ones. Rows sit 90 apart going down, and each panel's bottom is set to the rows' total
 * height plus 10; update methods then find a row by id and change it in place.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendsKr : MonoBehaviour
{
	public FriendsKrTag[] tag = new FriendsKrTag[4];

	public static FriendsKr Instance = null;
	void Awake()
	{
		Instance = this;
	}
	/// <summary>
	/// Every tag receives the chosen id and sets its own state from it.
	/// </summary>
	public void SelectTag(int id)
	{
		for (int i = 0; i < tag.Length; i++)
		{
			tag[i].SetState(id);
		}
	}

	//GET GAME FRIEND INFORMATION
	public UIPanelController gfPanelCol;
	public GameObject gfCopyItem;
										/// <summary>
										/// SetGameFriendNumb writes the same text into each of
										/// these labels.
										/// </summary>
										public UILabel[] selfFriendNumbLab = new UILabel[2];
	List<GameObject> gfGOList = new List<GameObject>();
	/// <summary>
	/// SetMyfriend
	/// </summary>
	/// <param name="list"></param>
	public void SetMyFriend(List<FriendsKrUIInfo.GameFriendItem> list, string gfNumb)
	{
		// i carries on into the second loop, which starts at the first spare row: 3 friends with 5
		// pooled rows reuse rows 0 to 2 and hide rows 3 and 4.
		int i = 0;
		for (; i < list.Count; i++)
		{
			GameObject go = null;
			if (i < gfGOList.Count)
			{
				go = gfGOList[i];
			}
			else
			{
				go = Instantiate(gfCopyItem) as GameObject;
				gfGOList.Add(go);
				// New rows are added to the panel's trans only when the pool is too small; rows
				// are never destroyed.
				go.transform.parent = gfPanelCol.trans;
			}
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = new Vector3(0, -90 * i, 0);
			FriendsKrItem item = go.GetComponent<FriendsKrItem>();
			item.SetInfo(list[i]);
		}
		for (; i < gfGOList.Count; i++)
		{
			gfGOList[i].transform.localScale = Vector3.zero;
			gfGOList[i].GetComponent<FriendsKrItem>().roleId = 0;
		}
		// 5 friends give 90·5 + 10 = 460.
		gfPanelCol.SetBottomByObjsTotalLength(90 * list.Count + 10);

		SetGameFriendNumb(gfNumb);
	}
	/// <summary>
	/// Returns the first pooled row with that roleId, or null.
	/// </summary>
	public GameObject GetMyFriendsGameObjectByRoleId(long roleId)
	{
		for (int i = 0; i < gfGOList.Count; i++)
		{
			if (gfGOList[i].GetComponent<FriendsKrItem>().roleId == roleId)
			{
				return gfGOList[i];
			}
		}
		return null;
	}
	/// <summary>
	/// Precondition: a row with info.roleId exists, since the lookup result is used directly.
	/// </summary>
	public void UpdateMyFriend(FriendsKrUIInfo.GameFriendItem info)
	{
		GameObject go = GetMyFriendsGameObjectByRoleId(info.roleId);
		go.GetComponent<FriendsKrItem>().SetInfo(info);
	}
	public void PassRequestUpdateItemByRoleId(long roleId)
	{
		GameObject go = GetMyFriendsGameObjectByRoleId(roleId);
		go.GetComponent<FriendsKrItem>().SetButtonState(false);
	}
	/// <summary>
	/// Restacks without changing the pool order: spare rows (roleId 0) are skipped, the matching
	/// row is hidden and marked spare, and the rest close up. With rows 11, 22 and 33 and roleId
	/// 22, row 33 moves to y -90 and the bottom becomes 190.
	/// </summary>
	public void RemoveItemInMyFriend(long roleId)
	{
		int index = 0;
		for (int i = 0; i < gfGOList.Count; i++)
		{
			if (gfGOList[i].GetComponent<FriendsKrItem>().roleId == 0)
			{
				continue;
			}
			if (gfGOList[i].GetComponent<FriendsKrItem>().roleId == roleId)
			{
				gfGOList[i].transform.localScale = Vector3.zero;
				gfGOList[i].GetComponent<FriendsKrItem>().roleId = 0;
				continue;
			}
			else
			{
				gfGOList[i].transform.localScale = Vector3.one;
				gfGOList[i].transform.localPosition = new Vector3(0, -90 * index, 0);
				index++;
			}
		}
		gfPanelCol.SetBottomByObjsTotalLength(90 * index + 10);
	}
	public void SetGameFriendNumb(string numb)
	{
		for (int i = 0; i < selfFriendNumbLab.Length; i++)
		{
			selfFriendNumbLab[i].text = numb;
		}
	}

	//ADD GAME FRIEND
	public UIPanelController agfPanelCol;
	public GameObject agfCopyItem;
	public UILabel selfRoleIdLab;
                                    public UIInput SearchIpt;
	List<GameObject> agfGOList = new List<GameObject>();
	/// <summary>
	/// SetAddFriend
	/// </summary>
	/// <param name="list"></param>
	public void SetAddFriend(List<FriendsKrUIInfo.GameFriendItem> list, string selfId)
	{
		// Same pooling as SetMyFriend over the add-friend pool; it also shows the player's own id.
		int i = 0;
		for (; i < list.Count; i++)
		{
			GameObject go = null;
			if (i < agfGOList.Count)
			{
				go = agfGOList[i];
			}
			else
			{
				go = Instantiate(agfCopyItem) as GameObject;
				agfGOList.Add(go);
				go.transform.parent = agfPanelCol.trans;
			}
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = new Vector3(0, -90 * i, 0);
			FriendsKrItem item = go.GetComponent<FriendsKrItem>();
			item.SetInfo(list[i]);
		}
		for (; i < agfGOList.Count; i++)
		{
			agfGOList[i].transform.localScale = Vector3.zero;
			agfGOList[i].GetComponent<FriendsKrItem>().roleId = 0;
		}
		agfPanelCol.SetBottomByObjsTotalLength(90 * list.Count + 10);
		selfRoleIdLab.text = selfId;
	}

	//GET KAKAO FRIEND INFOMATION
	// PANEL
	public UIPanelController kfPanelCol;
	public GameObject kfCopyItem;
	public UILabel giftsTimeLab;
	List<GameObject> kfGOList = new List<GameObject>();
	/// <summary>
	/// SetKakaoFriend
	/// </summary>
	/// <param name="list"></param>
	public void SetKakaoFriend(List<FriendsKrUIInfo.KakaoFriendItem> list, string giftsTime)
	{
		// Same pooling again, using FriendsKrKakaoItem rows.
		int i = 0;
		for (; i < list.Count; i++)
		{
			GameObject go = null;
			if (i < kfGOList.Count)
			{
				go = kfGOList[i];
			}
			else
			{
				go = Instantiate(kfCopyItem) as GameObject;
				kfGOList.Add(go);
				go.transform.parent = kfPanelCol.trans;
			}
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = new Vector3(0, -90 * i, 0);
			FriendsKrKakaoItem item = go.GetComponent<FriendsKrKakaoItem>();
			item.SetInfo(list[i]);
		}
		for (; i < kfGOList.Count; i++)
		{
			kfGOList[i].transform.localScale = Vector3.zero;
			kfGOList[i].GetComponent<FriendsKrKakaoItem>().roleId = 0;
		}
		kfPanelCol.SetBottomByObjsTotalLength(90 * list.Count + 10);
		SetGiftsTime(giftsTime);
	}
	public void SetGiftsTime(string time)
	{
		giftsTimeLab.text = time;
	}
	/// <summary>
	/// The first row with a matching roleId is refreshed; no match does nothing.
	/// </summary>
	public void UpdateKakaoFriend(FriendsKrUIInfo.KakaoFriendItem info)
	{
		for (int i = 0; i < kfGOList.Count; i++)
		{
			if (kfGOList[i].GetComponent<FriendsKrKakaoItem>().roleId == info.roleId)
			{
				kfGOList[i].GetComponent<FriendsKrKakaoItem>().SetInfo(info);
				break;
			}
		}
	}
	public void GetGiftUpdateItemByKakaoId(string kakaoId)
	{
		for (int i = 0; i < kfGOList.Count; i++)
		{
			// String CompareTo returns 0 for equal ids under the current culture; only the first
			// match changes.
			if (kfGOList[i].GetComponent<FriendsKrKakaoItem>().kakaoId.CompareTo(kakaoId) == 0)
			{
				kfGOList[i].GetComponent<FriendsKrKakaoItem>().SetGetGiftState(false);
				break;
			}
		}
	}
	public void UpdateGiveGiftCountdownTime(long roleId,string time)
	{
		for (int i = 0; i < kfGOList.Count; i++)
		{
			if (kfGOList[i].GetComponent<FriendsKrKakaoItem>().roleId == roleId)
			{
				kfGOList[i].GetComponent<FriendsKrKakaoItem>().SetGiveGiftState(time);
				break;
			}
		}
	}
	/// <summary>
	/// This loop has no break, so every row with that roleId gets its add marker shown or hidden by
	/// scale.
	/// </summary>
	public void SetKakaoFriendCanAdd(bool can ,long roleId)
	{
		for (int i = 0; i < kfGOList.Count; i++)
		{
			if (kfGOList[i].GetComponent<FriendsKrKakaoItem>().roleId == roleId)
			{
				if (can)
				{
					kfGOList[i].GetComponent<FriendsKrKakaoItem>().addTra.localScale = Vector3.one;
				}
				else
				{
					kfGOList[i].GetComponent<FriendsKrKakaoItem>().addTra.localScale = Vector3.zero;
				}
			}
		}
	}

	//ADD KAKAO FRIENDS
	// PANEL
	public UIPanelController akfPanelCol;
	public GameObject akfCopyItem;
	public UILabel akfNumbLab;
	public UILabel akfSumLab;
	public UISprite barSpr;
	public GameObject akfRewardCopyItem;
	public Transform applyTipTra;
	public UILabel tip1Lab;
	public UILabel tip2Lab;
	List<GameObject> akfGOList = new List<GameObject>();
	/// <summary>
	/// Bar width at progress 1, and also the x of the last reward marker.
	/// </summary>
	float barMaxLength = 590f;
	/// <summary>
	/// SetAddKakaoFriend
	/// </summary>
	/// <param name="list"></param>
	public void SetAddKakaoFriend(List<FriendsKrUIInfo.KakaoItem> list,string addNumb,string addSum)
	{
		int i = 0;
		for (; i < list.Count; i++)
		{
			GameObject go = null;
			if (i < akfGOList.Count)
			{
				go = akfGOList[i];
			}
			else
			{
				go = Instantiate(akfCopyItem) as GameObject;
				akfGOList.Add(go);
				go.transform.parent = akfPanelCol.trans;
			}
			go.transform.localScale = Vector3.one;
			// Two columns: even i sits at x -170 and odd i at +170, one line per pair; i = 3 sits
			// at (170, -90).
			go.transform.localPosition = new Vector3(170 * (i % 2 * 2 - 1), -90 * (i / 2), 0);
			FriendsKrKakaoIdItem item = go.GetComponent<FriendsKrKakaoIdItem>();
			item.SetInfo(list[i]);
		}
		for (; i < akfGOList.Count; i++)
		{
			akfGOList[i].transform.localScale = Vector3.zero;
			// Spare invite rows are marked by an empty kakaoId instead of roleId 0.
			akfGOList[i].GetComponent<FriendsKrKakaoIdItem>().kakaoId = string.Empty;
		}
		// Rounded up to whole lines: 5 items give 90·3 + 10 = 280, matching the 3 lines
		// shown.
		akfPanelCol.SetBottomByObjsTotalLength(90 * ((list.Count + 1) / 2) + 10);
		SetApplyNumb(addNumb);
		akfSumLab.text = addSum;
	}
	public void UpdateApplyKakaoFriendToGameByKakaoId(string id)
	{
		// Any open apply tip is closed before the row is updated.
		ShowApplyTip(false);
		for (int i = 0; i < akfGOList.Count; i++)
		{
			if (akfGOList[i].GetComponent<FriendsKrKakaoIdItem>().kakaoId.CompareTo(id) == 0)
			{
				akfGOList[i].GetComponent<FriendsKrKakaoIdItem>().SetState(false);
				break;
			}
		}
	}
	/// <summary>
	/// Builds the markers only once per component; later calls, even with new data, update only
	/// the bar.
	/// </summary>
	public void SetAddKakaoFriendReward(List<FriendsKrUIInfo.ApplyKakaoReward> list, float barProgress)
	{
		// Progress is a fraction of barMaxLength: 0.5 gives a width of 295.
		barSpr.width = (int)(barMaxLength * barProgress);
		if (AddKakaoRewardInitFlag)
			return;
		AddKakaoRewardInitFlag = true;

		applyRewardList.Clear();
		// The last entry's needNumb scales all markers, so the list must be non-empty; with needs
		// of 5, 10 and 20, markers sit at x 147.5, 295 and 590.
		float needMax = list[list.Count - 1].needNumb;
		for (int i = 0; i < list.Count; i++)
		{
			GameObject go = Instantiate(akfRewardCopyItem) as GameObject;
			// Markers become siblings of their template, not children of the scroll panel.
			go.transform.parent = akfRewardCopyItem.transform.parent;
			go.transform.localScale = Vector3.one;
			float x = list[i].needNumb / needMax * barMaxLength;
			go.transform.localPosition = new Vector3(x, 0f, 0f);
			FriendsKrApplyRewardItem item = go.GetComponent<FriendsKrApplyRewardItem>();
			item.SetInfo(list[i]);
			applyRewardList.Add(item);
		}
	}
	bool AddKakaoRewardInitFlag = false;
	List<FriendsKrApplyRewardItem> applyRewardList = new List<FriendsKrApplyRewardItem>();
	/// <summary>
	/// Matches the item's own index field, not its list position, and sets state 2 on the first
	/// match.
	/// </summary>
	public void UpdateGetApplyRewardByIndex(int index)
	{
		for (int i = 0; i < applyRewardList.Count; i++)
		{
			if (applyRewardList[i].index == index)
			{
				applyRewardList[i].SetState(2);
				break;
			}
		}
	}
	public void SetApplyNumb(string numb)
	{
		akfNumbLab.text = numb;
	}
	/// <summary>
	/// Hiding leaves the old tip texts in the labels.
	/// </summary>
	public void ShowApplyTip(bool show, string tip1 = "", string tip2 = "")
	{
		if (show)
		{
			applyTipTra.localScale = Vector3.one;
			tip1Lab.text = tip1;
			tip2Lab.text = tip2;
		}
		else
		{
			applyTipTra.localScale = Vector3.zero;
		}
	}
}
