/*
 * Drives the in-battle activity overlay shared by several scene types: it registers button, close
 * and pause handlers, then each Update counts down the activity timer, the boss HP tween, the
 * power-up cooldown and the preparation countdown, and writes each of them to the ActivityMainUI
 * widgets. Callers push values in through public setters such as SetTime, SetBossHp, UpdateBossHp,
 * SetCD and SetPerpareTime, and Update consumes the fields those setters leave behind. Leaving
 * goes through ActivityMainUI_Leave, which picks a confirmation text by scene state and hands
 * QuitScene to the dialog as its callback; QuitScene then sends the leave message for that scene.
 * SetBossHp has to run before UpdateBossHp, because only SetBossHp stores maxHp.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;
using lib;
using UnityEngine;

namespace Seed
{
	internal class ActivityMainUIFrame : GUIFrame
	{
		/// <summary>
		/// One-third and two-thirds of the boss HP ratio; the same values appear as literals in the
		/// band checks of SetBossHp and UpdateBossHp.
		/// </summary>
		private const float hp1 = 0.3334f;

		private const float hp2 = 0.6667f;

		/// <summary>
		/// Remaining activity time in seconds, counted down in Update and reduced by
		/// TimePausedEvent.
		/// </summary>
		private float fcurTime;

		private float fprecent;

		private float maxHp;

		/// <summary>
		/// Seconds left in the one-second HP tween; UpdateBossHp sets it to 1 and Update lerps
		/// between lastHp and curHp while it stays above zero.
		/// </summary>
		private float fhptime;

		private float lastHp;

		private float curHp;

		private bool isStopSound;

		/// <summary>
		/// Remaining preparation countdown; it is set only by SetPerpareTime for positive values.
		/// </summary>
		private float perpareTime;

		private int personCount;

		public int upCourage;

		private float cd;

		private float totalCD;

		/// <summary>
		/// Set in RegisterEvents and cleared in UnRegisteEvents, so it is null whenever the frame's
		/// events are not registered.
		/// </summary>
		public static ActivityMainUIFrame Instance;

		private List<GameObject> effects = new List<GameObject>();

		public static void Register(bool isShow = false)
		{
			App.game.guiMgr.RegisterFrame<ActivityMainUIFrame>("ActivityMainUI");
			// Registration alone does not show the frame; the ShowFrame call is made only on
			// request.
			if (isShow)
			{
				App.game.guiMgr.ShowFrame("ActivityMainUI", false);
			}
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("ActivityMainUI", false);
		}

		public override void RegisterEvents()
		{
			Instance = this;
			App.game.guiMgr.RegisterEvent("ActivityMainUI_Leave", new GUIMgr.ButtonEvent(ActivityMainUI_Leave));
			App.game.guiMgr.RegisterEvent("ActivityMainUI_Encourage", new GUIMgr.ButtonEvent(ActivityMainUI_Encourage));
			App.game.guiMgr.RegisterCloseEvent("ActivityMainUI", new GUIMgr.ButtonEvent(ActivityMainUI_Leave));
			App.game.timeMgr.RegisterTimePausedEvent(new TimeMgr.TimePausedEvent(TimePausedEvent));
		}

		public override void UnRegisteEvents()
		{
			Instance = null;
			App.game.guiMgr.UnRegisterEvent("ActivityMainUI_Leave");
			App.game.guiMgr.UnRegisterEvent("ActivityMainUI_Encourage");
			App.game.guiMgr.UnRegisterCloseEvent("ActivityMainUI");
			// A newly built delegate over the same method and instance compares equal to the one
			// registered, so this removes the handler added in RegisterEvents.
			App.game.timeMgr.UnRegisterTimePausedEvent(new TimeMgr.TimePausedEvent(TimePausedEvent));
		}

		public override void Start()
		{
			base.Start();
			SetBossHpVisility(false);
			ActivityMainUI.instance.PerpareTrans.SetActive(false);
			// Outside a boss scene the activity info and click button are hidden; inside one, ten
			// placeholder rows with ids 0 to 9 are created for UpdateItem and UpdateItemByIndex to
			// fill in later.
			if (App.game.sceneMgr.State as BossSceneState == null)
			{
				SetActivityInfoVisility(false);
				ActivityMainUI.instance.btnClick.gameObject.SetActive(false);
			}
			else
			{
				for (int i = 0; i < 10; i++)
				{
					AddBossItem(i, string.Empty, string.Empty);
				}
			}
			if (App.game.sceneMgr.State as PveSceneState != null)
			{
				PveSceneState pveSceneState = App.game.sceneMgr.State as PveSceneState;
				// On PVE map 1 the quit button is hidden and the close event is removed, so
				// neither can open the leave dialog.
				if (pveSceneState.MapID == 1)
				{
					ActivityMainUI.instance.QuitObject.SetActive(false);
					App.game.guiMgr.UnRegisterCloseEvent("ActivityMainUI");
				}
			}
		}

		public override void Update()
		{
			base.Update();
			if (fcurTime > 0f)
			{
				fcurTime -= Time.deltaTime;
				ActivityMainUI.instance.activityinfo.time.text = CommonTools.FormatTime((int)fcurTime);
			}
			else
			{
				fcurTime = 0f;
				ActivityMainUI.instance.activityinfo.time.text = "00:00";
			}
			// The tween runs from lastHp toward curHp as fhptime drops from 1 to 0; for example,
			// lastHp 1000, curHp 400 and fhptime 0.25 display 400 + 600 * 0.25 = 550.
			if (fhptime > 0f)
			{
				fhptime -= Time.deltaTime;
				// init is false so this call only redraws the bars; with init true it would reset
				// fhptime to 1 every frame and the tween would never end.
				UpdateBossHp((long)Mathf.Lerp(curHp, lastHp, fhptime), false);
			}
			// For example, SetCD(10) followed by 2.5 s gives cd 7.5, a fill of 0.75 and the label
			// "8", because CeilToInt rounds up.
			if (cd > 0f)
			{
				cd -= Time.deltaTime;
				ActivityMainUI.instance.cdSprite.fillAmount = cd / totalCD;
				ActivityMainUI.instance.cdNum.text = Mathf.CeilToInt(cd).ToString();
			}
			else if (cd < 0f)
			{
				cd = 0f;
				ActivityMainUI.instance.cdSprite.fillAmount = 0f;
				ActivityMainUI.instance.cdNum.enabled = false;
				ActivityMainUI.instance.powerUpBc.enabled = true;
				App.game.localUserData.isPowerUp = false;
				for (int i = 0; i < effects.Count; i++)
				{
					UnityEngine.Object.Destroy(effects[i]);
				}
				effects.Clear();
			}
			if (perpareTime > 0f)
			{
				// The label is rewritten only when the whole-second part changes, for example when
				// 6.02 becomes 5.98 and (int) goes from 6 to 5.
				float num = perpareTime;
				perpareTime -= Time.deltaTime;
				if ((int)num != (int)perpareTime)
				{
					ActivityMainUI.instance.PerpareTime.text = CommonTools.FormatTime((int)perpareTime);
					// isStopSound makes the boss background sound stop once per countdown, on the
					// step that reaches 5 whole seconds.
					if (isStopSound && (int)perpareTime == 5)
					{
						isStopSound = false;
						if (App.game.sceneMgr.State as BossSceneState != null)
						{
							BossSceneState bossSceneState = App.game.sceneMgr.State as BossSceneState;
							bossSceneState.StopBgSound();
						}
					}
				}
				if (perpareTime <= 0f)
				{
					ActivityMainUI.instance.PerpareTrans.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Paused time is subtracted from both countdowns so that they match real elapsed time
		/// after a resume.
		/// </summary>
		private void TimePausedEvent(TimeSpan pausedTime)
		{
			long num = TimeMgr.TransTimeSpanToSeconds(pausedTime);
			fcurTime -= num;
			perpareTime -= num;
			if (perpareTime <= 0f)
			{
				ActivityMainUI.instance.PerpareTrans.SetActive(false);
			}
		}

		private void ActivityMainUI_Leave(string msg)
		{
			// This text is used when no scene state below matches; a tournament scene also keeps
			// it, because its branch is empty.
			string display = "Are you sure to quit now?";
			if (App.game.sceneMgr.State as PveSceneState != null)
			{
				display = App.game.multiLangMgr.GetText(700435);
			}
			else if (App.game.sceneMgr.State as PvpSceneState != null)
			{
				display = App.game.multiLangMgr.GetText(700449);
			}
			else if (App.game.sceneMgr.State as WantedSceneState != null)
			{
				display = App.game.multiLangMgr.GetText(700448);
			}
			else if (App.game.sceneMgr.State as SamsaraSceneState != null)
			{
				// A Samsara scene shows its own tips frame instead of the confirmation dialog and
				// returns early, so QuitScene is not reached from here.
				SamsaraSceneState samsaraSceneState = App.game.sceneMgr.State as SamsaraSceneState;
				SamsaraTowerTipsFrame.Register(true);
				PlayerObject playerObject = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
				if (playerObject != null)
				{
					// The percentage is floorLastHp over the player's HPMAX, truncated; for
					// example, 450 of 1000 gives 45%.
					string propStr = App.game.multiLangMgr.GetText(700480) + (int)((float)samsaraSceneState.floorLastHp * 1f / (float)playerObject.actorData.HPMAX * 100f) + "%";
					SamsaraTowerTipsFrame.Instance.SetProp(propStr);
				}
				SamsaraTowerTipsFrame.Instance.SetLevel(App.game.multiLangMgr.GetText(700481, samsaraSceneState.floorCurrent.ToString()));
				SamsaraTowerTipsFrame.Instance.SetTip(App.game.multiLangMgr.GetText(700482, samsaraSceneState.floorCurrent.ToString()));
				return;
			}
			else if (App.game.sceneMgr.State as BossSceneState != null)
			{
				display = App.game.multiLangMgr.GetText(700432);
			}
			else if (App.game.sceneMgr.State as PassSceneState != null)
			{
				display = App.game.multiLangMgr.GetText(72038);
			}
			else if (App.game.sceneMgr.State as GuildBattleSceneState != null)
			{
				display = App.game.multiLangMgr.GetText(7400334);
			}
			else if (App.game.sceneMgr.State as GOPrepareSceneState != null)
			{
				display = App.game.multiLangMgr.GetText(72038);
			}
			else if (App.game.sceneMgr.State as TournamentSceneState != null)
			{
			}
			else if (App.game.sceneMgr.State as ExceedLimitSceneState != null)
			{
				display = App.game.multiLangMgr.GetText("exceedLimit_level_hint");
			}
			SelectDialogFrame.SelectDisplay(display, string.Empty, App.game.multiLangMgr.GetText("cancel"), App.game.multiLangMgr.GetText("sure"), QuitScene);
		}

		/// <summary>
		/// Runs as the dialog callback: the dialog is always closed and unregistered, but only id 2
		/// sends a leave request, chosen by the current scene state.
		/// </summary>
		private void QuitScene(int id)
		{
			App.game.guiMgr.CloseFrame("SelectDialog");
			App.game.guiMgr.UnRegisterFrame("SelectDialog", false);
			if (id == 2)
			{
				if (App.game.sceneMgr.State as PveSceneState != null)
				{
					PlatformHelper.SendTJPlacement("Pause");
					MsgPVE.SendLeaveRoom(false);
				}
				else if (App.game.sceneMgr.State as PvpSceneState != null)
				{
					MsgPVP.SendLeaveRoom();
				}
				else if (App.game.sceneMgr.State as WantedSceneState != null)
				{
					MsgWanted.SendLeave();
				}
				else if (App.game.sceneMgr.State as SamsaraSceneState != null)
				{
					MsgSamsara.SendLeaveRoom(true);
				}
				else if (App.game.sceneMgr.State as BossSceneState != null)
				{
					MsgBoss.SendWorldBossExit();
				}
				else if (App.game.sceneMgr.State as PassSceneState != null)
				{
					MsgPass.SendLeave(true);
				}
				else if (App.game.sceneMgr.State as GuildBattleSceneState != null)
				{
					MsgGuildBattle.SendLeave();
				}
				else if (App.game.sceneMgr.State as GOPrepareSceneState != null)
				{
					CommonTools.ReturnToVillage(0);
				}
				else if (App.game.sceneMgr.State as TournamentSceneState != null)
				{
					MsgTournament.SendContestLeave();
				}
				else if (App.game.sceneMgr.State as ExceedLimitSceneState != null)
				{
					MsgExceedLimit.SendExceedLimitExit();
				}
			}
		}

		private void ActivityMainUI_Encourage(string msg)
		{
			UpCourageFrame.Register(true);
		}

		private void BuyReceive()
		{
			MsgBoss.SendWorldBossCourageUp();
		}

		/// <summary>
		/// Zero or negative times are ignored, so the preparation panel and sound flag stay as they
		/// were.
		/// </summary>
		public void SetPerpareTime(int time)
		{
			if (time > 0)
			{
				isStopSound = true;
				perpareTime = time;
				ActivityMainUI.instance.PerpareTrans.SetActive(true);
			}
		}

		public void SetActivityInfoVisility(bool bShow)
		{
			ActivityMainUI.instance.activityinfo.gameObject.SetActive(bShow);
			ActivityMainUI.instance.giftTra.gameObject.SetActive(bShow);
		}

		public void SetBossHpVisility(bool bShow)
		{
			ActivityMainUI.instance.BossHp.gameObject.SetActive(bShow);
		}

		public void AddBossItem(long itemid, string desc1, string desc2)
		{
			ActivityMainUI.instance.AddMainActivityItem(itemid, desc1, desc2);
		}

		public void UpdateItem(long srcid, long id, string desc1, string desc2)
		{
			MainActivityItem mainActivityItemById = ActivityMainUI.instance.GetMainActivityItemById(srcid);
			if (mainActivityItemById != null)
			{
				mainActivityItemById.itemid = id;
				mainActivityItemById.desc1.text = desc1;
				mainActivityItemById.desc2.text = desc2;
			}
		}

		public void UpdateItemByIndex(int index, long id, string desc1, string desc2)
		{
			MainActivityItem mainActivityItemByIndex = ActivityMainUI.instance.GetMainActivityItemByIndex(index);
			if (mainActivityItemByIndex != null)
			{
				mainActivityItemByIndex.itemid = id;
				mainActivityItemByIndex.desc1.text = desc1;
				mainActivityItemByIndex.desc2.text = desc2;
			}
		}

		public void SetBossLevel(int lvl)
		{
			ActivityMainUI.instance.BossHp.lvl.text = "LV." + lvl.ToString();
		}

		public void SetBossName(string name)
		{
			ActivityMainUI.instance.BossHp.bossname.text = name;
		}

		public void SetTime(int time)
		{
			fcurTime = time;
			ActivityMainUI.instance.activityinfo.time.text = CommonTools.FormatTime(time);
		}

		public void SetEncourage(string str)
		{
			ActivityMainUI.instance.activityinfo.value.text = str;
		}

		public void SetEncourageCount(int count)
		{
			SetEncourage(string.Empty);
			if (UpCourageFrame.Instance != null)
			{
				UpCourageFrame.Instance.ValueUpdate();
			}
		}

		/// <summary>
		/// The argument is a delta added to the running count, clamped at zero; for example, a
		/// count of 2 plus -3 shows 0.
		/// </summary>
		public void SetPeopleCount(int str)
		{
			personCount += str;
			if (personCount < 0)
			{
				personCount = 0;
			}
			ActivityMainUI.instance.activityinfo.peoplecount.text = App.game.multiLangMgr.GetText(700436) + ":" + personCount.ToString();
		}

		public void SetOwnerValue(string str)
		{
			ActivityMainUI.instance.bossvalue.text = str;
		}

		/// <summary>
		/// The ratio picks one of three bands, shown as X1, X2 or X3, and is rescaled to fill that
		/// band's bar; for example, 0.5 falls in X2 with an orange fill of 0.5*3-1 = 0.5 and red
		/// full, while 0.9 falls in X3 with a green fill of 0.9*3-2 = 0.7 and orange full.
		/// </summary>
		public void SetBossHp(long cur, long max)
		{
			maxHp = max;
			curHp = cur;
			float num = (float)curHp * 1f / (float)maxHp;
			fprecent = num;
			// Zero or negative HP falls into the first band; a ratio above 1, or an infinite or
			// NaN ratio when max is 0, matches no branch and leaves the bars unchanged.
			if (num <= 0.3334f)
			{
				num *= 3f;
				ActivityMainUI.instance.BossHp.count.text = "X1";
				ActivityMainUI.instance.BossHp.yellowbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.redbar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.orangebar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.greenbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.redbar.fillAmount = num;
			}
			else if (num > 0.3334f && num <= 0.6667f)
			{
				num = num * 3f - 1f;
				ActivityMainUI.instance.BossHp.count.text = "X2";
				ActivityMainUI.instance.BossHp.yellowbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.redbar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.orangebar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.greenbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.orangebar.fillAmount = num;
				ActivityMainUI.instance.BossHp.redbar.fillAmount = 1f;
			}
			else if (num > 0.6667f && num <= 1f)
			{
				num = num * 3f - 2f;
				ActivityMainUI.instance.BossHp.count.text = "X3";
				ActivityMainUI.instance.BossHp.yellowbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.redbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.orangebar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.greenbar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.greenbar.fillAmount = num;
				ActivityMainUI.instance.BossHp.orangebar.fillAmount = 1f;
			}
		}

		/// <summary>
		/// With init it starts a new tween from the previous curHp toward cur; the bars are drawn
		/// from cur divided by the maxHp stored by SetBossHp.
		/// </summary>
		public void UpdateBossHp(long cur, bool init = true)
		{
			if (init)
			{
				fhptime = 1f;
				lastHp = curHp;
				curHp = cur;
			}
			float num = (float)cur * 1f / (float)maxHp;
			if (num <= 0.3334f)
			{
				num *= 3f;
				ActivityMainUI.instance.BossHp.count.text = "X1";
				ActivityMainUI.instance.BossHp.yellowbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.redbar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.orangebar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.greenbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.redbar.fillAmount = num;
			}
			else if (num > 0.3334f && num <= 0.6667f)
			{
				num = num * 3f - 1f;
				ActivityMainUI.instance.BossHp.count.text = "X2";
				ActivityMainUI.instance.BossHp.yellowbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.redbar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.orangebar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.greenbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.orangebar.fillAmount = num;
				ActivityMainUI.instance.BossHp.redbar.fillAmount = 1f;
			}
			else if (num > 0.6667f && num <= 1f)
			{
				num = num * 3f - 2f;
				ActivityMainUI.instance.BossHp.count.text = "X3";
				ActivityMainUI.instance.BossHp.yellowbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.redbar.gameObject.SetActive(false);
				ActivityMainUI.instance.BossHp.orangebar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.greenbar.gameObject.SetActive(true);
				ActivityMainUI.instance.BossHp.greenbar.fillAmount = num;
				ActivityMainUI.instance.BossHp.orangebar.fillAmount = 1f;
			}
		}

		public void setBoxKey(Item item)
		{
			s_item_info.s_item_info_data dataById = s_item_info.GetDataById(item.item_id);
			ActivityMainUI.instance.CreateReward(dataById.icon);
		}

		/// <summary>
		/// totalCD keeps the starting value so Update can show the fraction left; isPowerUp stays
		/// true until Update ends the countdown.
		/// </summary>
		public void SetCD(int time)
		{
			cd = time;
			totalCD = time;
			ActivityMainUI.instance.cdNum.enabled = true;
			ActivityMainUI.instance.cdNum.text = time.ToString();
			ActivityMainUI.instance.powerUpBc.enabled = false;
			App.game.localUserData.isPowerUp = true;
		}

		/// <summary>
		/// Reads the power_up settings from the type-21 activity config and adds a buff with that
		/// effect id, with the duration multiplied by 1000; if no player object has this id,
		/// nothing is added.
		/// </summary>
		public void SetEffect(long severId)
		{
			JSONObject jSONObject = JSONObject.Parse(MsgActivities.getJasonAryByType(21, 0));
			JSONObject @object = jSONObject.GetObject("power_up");
			int num = (int)@object.GetNumber("effectId");
			PlayerObject playerObject = ObjectContainer.GetPlayerObject(severId);
			BuffEffect buffEffect = new BuffEffect();
			buffEffect.effectId = num;
			buffEffect.durationTime = (float)@object.GetNumber("duration") * 1000f;
			buffEffect.instanceEffectId = 0;
			if (playerObject != null)
			{
				playerObject.actorData.buffEffect.Add(buffEffect);
			}
		}
	}
}
