/*
 * Lays out a guild battle map with two rosters of role markers, rival and own team, cloned from a
 * hidden template. Awake scales the map to the screen through FitScreen, which sets MapScale and
 * MapBottom, and AddItem uses both to track how far each roster reaches below the screen,
 * appending alternately mirrored map tiles as positions go deeper. SetPage shows one roster at a
 * time, and OnDrag clamps vertical scrolling between zero and that roster's reach. SetChallenge
 * and SetMemberStatus find a marker by role id and pass it to a popup with a placement chosen by
 * whether it lies in the upper or lower half of the view.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class GuildBattle : MonoBehaviour
{
	public static GuildBattle Instance = null;

	/// <summary>
	/// Layout size the map is fitted to; DefaultHeight is also the height of one map tile.
	/// </summary>
	private const int DefaultWidth = 1136;
	private const int DefaultHeight = 768;

	public Transform TransMap;
	public Transform TransRival;
	public Transform TransTeam;
	public Transform TransTeamSelect;
	public Transform TransRivalSelect;

	public GameObject MapItem;
	public GameObject CopyItem;

	public UILabel Label_TeamTitle;
	public UILabel Label_RivalTitle;
	public UILabel Label_Challenge;
	public UILabel Label_Countdonw;

	public UILabel Label_RivalScore;
	public UILabel Label_RivalNum;
	public UILabel Label_TeamScore;
	public UILabel Label_teamNum;

	public UISprite Sprite_RivalScore;
	public UISprite Sprite_RivalNum;
	public UISprite Sprite_TeamScore;
	public UISprite Sprite_TeamNum;

	public UISprite Sprite_TeamSelect;
	public UISprite Sprite_RivalSelect;

	/// <summary>
	/// Number of map tiles present, counting the MapItem template itself.
	/// </summary>
	private int MapNumber = 1;
	private float MapBottom;
	private float MapScale;

	/// <summary>
	/// How far the map may be dragged up for each roster; zero until a marker lies below the
	/// visible area.
	/// </summary>
	private float RivalBottom;
	private float TeamBottom;

	/// <summary>
	/// Starts at -1 so the SetPage(0) call in Start always applies.
	/// </summary>
	private int PageType = -1;

	private List<GuildBattleItem> teamList = new List<GuildBattleItem>();
	private List<GuildBattleItem> rivalList = new List<GuildBattleItem>();

	void Awake ()
	{
		Instance = this;

		CopyItem.transform.localScale = Vector3.zero;

		FitScreen();
	}

	void Start ()
	{
		SetPage(0);
	}

	public void SetRivalInfo(string title, int score, int member, int member_max)
	{
		Label_RivalTitle.text = title;
		Label_TeamScore.text = score.ToString();
		// The score bar fills as score over six points per possible member: 30 with member_max 10
		// gives 0.5. A member_max of zero gives a non-finite fill, because this is float division.
		Sprite_TeamScore.fillAmount = score * 1.0f/(member_max * 6);
		Label_teamNum.text = member + "/" + member_max;
		Sprite_TeamNum.fillAmount = member * 1.0f/member_max;
	}

	public void SetTeamInfo(string title, int score, int member, int member_max)
	{
		Label_TeamTitle.text = title;
		Label_RivalScore.text = score.ToString();
		Sprite_RivalScore.fillAmount = score * 1.0f/(member_max * 6);
		Label_RivalNum.text = member + "/" + member_max;
		Sprite_RivalNum.fillAmount = member * 1.0f/member_max;
	}

	public void AddItem(bool is_Rival, 
		long role_id, string role_name, string role_icon, string role_level, int role_flags,
		Vector3 role_position)
	{
		string info = string.Empty;

		GameObject item = Instantiate(CopyItem) as GameObject;
		if (is_Rival)
		{
			item.transform.parent = TransRival;
		}
		else
		{
			item.transform.parent = TransTeam;
		}
		item.transform.localScale = Vector3.one;
		item.transform.localPosition = role_position;
		
		GuildBattleItem guildBattleItem = item.GetComponent<GuildBattleItem>();
		guildBattleItem.role_id = role_id;
		guildBattleItem.Label_Name.text = role_name;
		guildBattleItem.Sprite_Icon.spriteName = role_icon;
		guildBattleItem.Label_Level.text = role_level;
		guildBattleItem.SetFlags(role_flags);
		guildBattleItem.Button_Item.Tag = role_id.ToString();
		guildBattleItem.name = info;

		if (is_Rival)
		{
			// A marker extends the roster only if its scaled depth minus MapBottom exceeds the
			// current reach. With MapScale 1, MapBottom 668 and role y -1500, RivalBottom becomes
			// 832 and ceil(1550/768) = 3 tiles are required; the tile count uses the unscaled y.
			if (Mathf.Abs(role_position.y) * MapScale - MapBottom > RivalBottom)
			{
				int count = Mathf.CeilToInt(Mathf.Abs(role_position.y-50)/DefaultHeight);
				if (count > MapNumber)
				{
					for (int i = MapNumber; i < count; i++)
					{
						GameObject map_Item = Instantiate(MapItem) as GameObject;
						map_Item.transform.parent = MapItem.transform.parent;
						map_Item.transform.localPosition = MapItem.transform.localPosition - new Vector3(0, DefaultHeight*i, 0);
						// Tile i sits DefaultHeight*i below the template, and odd tiles are
						// mirrored horizontally so that neighbouring tiles alternate in
						// orientation.
						if (i%2 == 1)
						{
							map_Item.transform.localScale = new Vector3(-1, 1, 1);
						}
						else
						{
							map_Item.transform.localScale = Vector3.one;
						}
						
					}
					// MapNumber is shared by both rosters, so tiles added for one side also serve
					// the other.
					MapNumber = count;
				}
				RivalBottom = Mathf.Abs(role_position.y) * MapScale - MapBottom;
			}
		}
		else
		{
			if (Mathf.Abs(role_position.y) * MapScale - MapBottom > TeamBottom)
			{
				int count = Mathf.CeilToInt(Mathf.Abs(role_position.y-50)/DefaultHeight);
				if (count > MapNumber)
				{
					for (int i = MapNumber; i < count; i++)
					{
						GameObject map_Item = Instantiate(MapItem) as GameObject;
						map_Item.transform.parent = MapItem.transform.parent;
						map_Item.transform.localPosition = MapItem.transform.localPosition - new Vector3(0, DefaultHeight*i, 0);
						if (i%2 == 1)
						{
							map_Item.transform.localScale = new Vector3(-1, 1, 1);
						}
						else
						{
							map_Item.transform.localScale = Vector3.one;
						}
					}
					MapNumber = count;
				}
				TeamBottom = Mathf.Abs(role_position.y) * MapScale - MapBottom;
			}
		}

		if (is_Rival)
		{
			rivalList.Add(guildBattleItem);
		}
		else
		{
			teamList.Add(guildBattleItem);
		}
	}

	/// <summary>
	/// Only the vertical part of the drag moves the map. Going below zero snaps it back to the
	/// origin and returns; the upper limit is the reach of the roster on the current page, and page
	/// -1 has no upper limit.
	/// </summary>
	public void OnDrag(Vector2 delta)
	{
		TransMap.localPosition += new Vector3(0, delta.y, 0);
		if (TransMap.localPosition.y < 0)
		{
			TransMap.localPosition = Vector3.zero;
			return;
		}

		if (PageType == 0)
		{
			if (TransMap.localPosition.y > RivalBottom)
			{
				TransMap.localPosition = new Vector3(0, RivalBottom, 0);
			}
		}
		else if (PageType == 1)
		{
			if (TransMap.localPosition.y > TeamBottom)
			{
				TransMap.localPosition = new Vector3(0, TeamBottom, 0);
			}
		}
	}

	public int GetPage()
	{
		return PageType;
	}
	
	/// <summary>
	/// Switching pages shows one roster and its selection frame, swaps the two button sprites and
	/// scrolls the map back to the top; asking for the current page again does nothing.
	/// </summary>
	public void SetPage(int pageType)
	{
		if (PageType != pageType)
		{
			PageType = pageType;
						
			if (PageType == 0)
			{
				TransRival.localScale = Vector3.one;
				TransTeam.localScale = Vector3.zero;
				
				TransRivalSelect.localScale = Vector3.one;
				TransTeamSelect.localScale = Vector3.zero;
				
				Sprite_RivalSelect.spriteName = "red_btn";
				Sprite_TeamSelect.spriteName = "brown_btn";
			}
			else
			{
				TransRival.localScale = Vector3.zero;
				TransTeam.localScale = Vector3.one;

				TransRivalSelect.localScale = Vector3.zero;
				TransTeamSelect.localScale = Vector3.one;
				
				Sprite_RivalSelect.spriteName = "brown_btn";
				Sprite_TeamSelect.spriteName = "red_btn";
			}

			TransMap.localPosition = Vector3.zero;
		}
	}

	public void SetChallenge(long role_id)
	{
		for (int i = 0, length = rivalList.Count; i < length; i++)
		{
			if (rivalList[i].role_id == role_id)
			{
				// Only markers with role_flag below 3 open the challenge popup, with difficulty 3
				// - role_flag, so flags 0, 1 and 2 give 3, 2 and 1.
				if (rivalList[i].role_flag < 3)
				{
					// The marker's depth is compared with half a scaled layout height plus the
					// current scroll; markers above that line get placement 0 and lower ones get
					// 1. With MapScale 1 and scroll 0, a marker at y -300 is within 384 and gets
					// 0.
					if (- rivalList[i].transform.localPosition.y <= DefaultHeight * MapScale / 2 + TransMap.localPosition.y)
					{
						GuildBattleChallenge.Instance.SetTarget(rivalList[i].transform, 0);
					}
					else
					{
						GuildBattleChallenge.Instance.SetTarget(rivalList[i].transform, 1);
					}
					GuildBattleChallenge.Instance.SetDifficult(3 - rivalList[i].role_flag);
				}
				break;
			}
		}
	}
	
	public void SetMemberStatus(long role_id, string score, string progress)
	{
		for (int i = 0, length = teamList.Count; i < length; i++)
		{
			if (teamList[i].role_id == role_id)
			{
				if (- teamList[i].transform.localPosition.y <= DefaultHeight * MapScale / 2 + TransMap.localPosition.y)
				{
					GuildBattleStatus.Instance.SetTarget(teamList[i].transform, 0, score, progress);
				}
				else
				{
					GuildBattleStatus.Instance.SetTarget(teamList[i].transform, 1, score, progress);
				}
				break;
			}
		}
	}

	/// <summary>
	/// The map scales by the larger of the width and height ratios to 1136x768 so that it covers
	/// both axes, and that scale is halved when Seed.CommonTools.IsRetinaPad() is true; an
	/// effective 2272x1536 gives 2. MapBottom is the effective screen height minus 100, which
	/// AddItem treats as the visible depth.
	/// </summary>
	private void FitScreen()
	{
		int width = (int)(Screen.width * Seed.App.game.guiMgr.CameraSize);
		int height = (int)(Screen.height * Seed.App.game.guiMgr.CameraSize);
		float width_scale = 1f * width/DefaultWidth;
		float height_scale = 1f * height/DefaultHeight;
		float scale = Math.Max(width_scale, height_scale);
		if (Seed.CommonTools.IsRetinaPad())
			scale /= 2;
		MapScale = scale;
		TransMap.localScale = new Vector3(scale, scale, 1);
		MapBottom = Screen.height * Seed.App.game.guiMgr.CameraSize -100;
	}
}
