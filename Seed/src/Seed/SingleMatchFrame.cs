/*
 * Shows the matching screen for a league score held in league. On Start it fills the current
 * league's name, icon and minimum score from CommonTools.GetLeagueInfo(league). When a following
 * table entry exists, it also fills the next league's details and a progress bar. While matching
 * is true, Update adds frame time to matchtime and writes it out formatted every frame. Register
 * creates the frame and can show it at once, and the cancel button sends the stop request and
 * unregisters the frame.
 */
using UnityEngine;

namespace Seed
{
	internal class SingleMatchFrame : GUIFrame
	{
		public override void Update()
		{
			base.Update();
			if (this.matching)
			{
				// matchtime is a float of elapsed seconds, and the int cast truncates it, so 61.9
				// s is formatted as 61 seconds.
				this.matchtime += Time.deltaTime;
				string text = CommonTools.FormatTime((int)this.matchtime);
				SingleMatch.Instance.MatchTime.text = text;
			}
		}

		public override void RegisterEvents()
		{
			SingleMatchFrame.Instance = this;
			App.game.guiMgr.RegisterEvent("SingleMatch_Cancel", new GUIMgr.ButtonEvent(this.SingleMatch_Cancel));
		}

		public static void Register(bool isopen = false)
		{
			App.game.guiMgr.RegisterFrame<SingleMatchFrame>("SingleMatch");
			if (isopen)
			{
				App.game.guiMgr.ShowFrame("SingleMatch", false);
			}
		}

		public override void UnRegisteEvents()
		{
			SingleMatchFrame.Instance = null;
			App.game.guiMgr.UnRegisterEvent("SingleMatch_Cancel");
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("SingleMatch", false);
		}

		public override void Start()
		{
			base.Start();
			s_league_info.s_league_info_data leagueInfo = CommonTools.GetLeagueInfo(this.league);
			bool flag = leagueInfo != null;
			if (flag)
			{
				SingleMatch.Instance.LeagueLevel.text = App.game.multiLangMgr.GetText(leagueInfo.name, null);
				// The same league value is used both to look up the table row and as the score
				// shown here.
				SingleMatch.Instance.LeagueScore.text = this.league.ToString();
				SingleMatch.Instance.League1.FindChild("action/bg").GetComponent<UISprite>().spriteName = leagueInfo.icon;
				SingleMatch.Instance.League1.FindChild("label").GetComponent<UILabel>().text = App.game.multiLangMgr.GetText(leagueInfo.name, null);
				string str = leagueInfo.integralMin.ToString();
				string localText = App.game.multiLangMgr.GetText("score", null);
				string text = str + localText;
				SingleMatch.Instance.League1.FindChild("num/label").GetComponent<UILabel>().text = text;
				// The next entry is looked up by id + 1, so this branch runs only when the id is
				// below the table's data count. Otherwise the else branch hides League2 and shifts
				// League1 so it stands alone.
				bool flag2 = leagueInfo.id < s_league_info.GetDataCount();
				if (flag2)
				{
					s_league_info.s_league_info_data dataById = s_league_info.GetDataById(leagueInfo.id + 1);
					bool flag3 = dataById != null;
					if (flag3)
					{
						SingleMatch.Instance.League2.FindChild("action/bg").GetComponent<UISprite>().spriteName = dataById.icon;
						SingleMatch.Instance.League2.FindChild("label").GetComponent<UILabel>().text = App.game.multiLangMgr.GetText(dataById.name, null);
						string str2 = dataById.integralMin.ToString();
						string localText2 = App.game.multiLangMgr.GetText("score", null);
						string text2 = str2 + localText2;
						SingleMatch.Instance.League2.FindChild("num/label").GetComponent<UILabel>().text = text2;
						// Progress is the score over the next league's minimum score: a league of
						// 150 against an integralMin of 300 gives a fillAmount of 0.5.
						SingleMatch.Instance.LeagueProcess.fillAmount = (float)this.league * 1f / (float)dataById.integralMin;
					}
				}
				else
				{
					SingleMatch.Instance.League2.gameObject.SetActive(false);
					SingleMatch.Instance.League1.localPosition = new Vector3(70f, 0f, 0f);
					SingleMatch.Instance.League1.FindChild("dot").gameObject.SetActive(false);
					SingleMatch.Instance.League1.FindChild("num").gameObject.SetActive(false);
				}
			}
		}

		private void SingleMatch_Cancel(string msg)
		{
			MsgPVP.SendSingleStartMatch(false, false);
			SingleMatchFrame.UnRegister();
		}

		public static SingleMatchFrame Instance = null;

		public int league;

		private float matchtime;

		/// <summary>
		/// Starts true, so the timer runs from the moment the frame opens.
		/// </summary>
		public bool matching = true;
	}
}
