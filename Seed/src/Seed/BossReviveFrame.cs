/*
 * Drives the revive dialog shown in a boss or Samsara scene. Its button handlers send revive or
 * leave requests through MsgBoss, MsgSamsara or MsgPlayer, depending on the current scene state.
 * SetTime fills the timer and arms a countdown that Update runs each frame. When that countdown
 * reaches zero, a boss scene sends a revive and a Samsara scene leaves the room. The stamina
 * revive button only starts that countdown, and an auto-revive checkbox writes its value into the
 * BossSceneState.
 */
namespace Seed
{
	using UnityEngine;

	internal class BossReviveFrame : GUIFrame
	{
		/// <summary>
		/// Full countdown length in seconds, taken from SetTime; zero means no countdown is armed,
		/// which Update checks before ticking.
		/// </summary>
		private float fTime;

		/// <summary>
		/// Seconds left in the countdown; it counts down from fTime and drives the time label and
		/// the bar fill.
		/// </summary>
		private float fcurTime;

		/// <summary>
		/// Set by SendRevive so it sends at most once; SetTime clears it again.
		/// </summary>
		private bool bSend;

		public static BossReviveFrame Instance = null;

		/// <summary>
		/// Layout mode from SetTime: 1 hides the leave button and close event, 2 restores them.
		/// </summary>
		private int uitype;

		public static void Register(bool isShow = false)
		{
			// Registers the frame under the "BossRevive" name that every guiMgr call in this class
			// uses; showing it is optional.
			App.game.guiMgr.RegisterFrame<BossReviveFrame>("BossRevive");
			if (isShow)
			{
				App.game.guiMgr.ShowFrame("BossRevive", false);
			}
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("BossRevive", false);
		}

		public override void RegisterEvents()
		{
			// Instance is published here and cleared in UnRegisteEvents.
			BossReviveFrame.Instance = this;
			App.game.guiMgr.RegisterEvent("BossRevive_Leave", new GUIMgr.ButtonEvent(this.BossRevive_Leave));
			App.game.guiMgr.RegisterEvent("BossRevive_Revive", new GUIMgr.ButtonEvent(this.BossRevive_Revive));
			App.game.guiMgr.RegisterEvent("BossRevive_ReviveStamina", new GUIMgr.ButtonEvent(this.BossRevive_ReviveStamina));
			// Closing the frame counts as leaving, so the close event reuses BossRevive_Leave.
			App.game.guiMgr.RegisterCloseEvent("BossRevive", new GUIMgr.ButtonEvent(this.BossRevive_Leave));
		}

		public override void UnRegisteEvents()
		{
			App.game.guiMgr.UnRegisterEvent("BossRevive_Revive");
			App.game.guiMgr.UnRegisterEvent("BossRevive_ReviveStamina");
			App.game.guiMgr.UnRegisterCloseEvent("BossRevive");
			BossReviveFrame.Instance = null;
		}

		public override void Start()
		{
			base.Start();
			// All optional parts of the dialog start hidden; the Set* methods reveal the
			// description labels, and a stamina revive reveals the timer and bar.
			BossRevive.Instance.desc1.gameObject.SetActive(false);
			BossRevive.Instance.desc2.gameObject.SetActive(false);
			BossRevive.Instance.value.gameObject.SetActive(false);
			BossRevive.Instance.time.enabled = false;
			BossRevive.Instance.bar.transform.parent.gameObject.SetActive(false);
			// No countdown runs until SetTime gives fTime a positive value.
			this.fTime = 0f;
			if (BattlePlayerInfoFrame.Instance != null)
			{
				BattlePlayerInfoFrame.Instance.SetAutoReviveCheckbox(false);
			}
			if (App.game.sceneMgr.State is BossSceneState)
			{
				BossRevive.Instance.autoRevive.transform.localScale = Vector3.zero;
				BossRevive.Instance.reviveStaminaBtn.localScale = Vector3.one;
			}
			else
			{
				BossRevive.Instance.autoRevive.transform.localScale = Vector3.zero;
				BossRevive.Instance.reviveStaminaBtn.localScale = Vector3.one;
			}
			// The auto-revive handler ignores its first call, which only sets checkboxStarted;
			// after that it acts only in a boss scene.
			this.autoReviveCheckbox = new EventDelegate(delegate()
			{
				if (this.checkboxStarted)
				{
					if (App.game.sceneMgr.State is BossSceneState)
					{
						// Handlers are detached while the value may be changed below, so setting
						// autoRevive.value to false does not re-enter this delegate; the delegate
						// is added back at the end.
						BossRevive.Instance.autoRevive.onChange.RemoveAll((EventDelegate ed) => true);
						// The cost comes from the battle_boss_revive_diamond config entry, and
						// int.Parse throws if that entry is not numeric; when GetResNum(3, 0) is
						// below it, the box is forced off and a tip is shown.
						int num = int.Parse(SysDef.GetConfig("battle_boss_revive_diamond"));
						if (CommonTools.GetResNum(3, 0) < num)
						{
							ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000074, null));
							BossRevive.Instance.autoRevive.value = false;
						}
						else if (BossRevive.Instance.autoRevive.value)
						{
							ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000107, null));
						}
						((BossSceneState)App.game.sceneMgr.State).autoRevive = BossRevive.Instance.autoRevive.value;
						if (BattlePlayerInfo.Instance != null)
						{
							BattlePlayerInfo.Instance.autoRevive.value = ((BossSceneState)App.game.sceneMgr.State).autoRevive;
						}
						BossRevive.Instance.autoRevive.onChange.Add(this.autoReviveCheckbox);
					}
				}
				else
				{
					this.checkboxStarted = true;
				}
			});
			BossRevive.Instance.autoRevive.onChange.Add(this.autoReviveCheckbox);
		}

		public override void Update()
		{
			base.Update();
			// The countdown ticks only after a stamina revive has set waitForRevive, or at any
			// time in a Samsara scene, and only while fTime is positive.
			if (this.waitForRevive || App.game.sceneMgr.State is SamsaraSceneState)
			{
				if (this.fTime > 0f)
				{
					if (this.fcurTime > 0f)
					{
						// Example: after SetTime(10, ...) and 2.5 s of frames, fcurTime is 7.5,
						// the label shows FormatTime(7) because the cast truncates, and the bar is
						// filled to 0.75.
						this.fcurTime -= Time.deltaTime;
						BossRevive.Instance.time.text = CommonTools.FormatTime((int)this.fcurTime);
						BossRevive.Instance.bar.fillAmount = this.fcurTime / this.fTime;
					}
					else
					{
						// Zeroing fTime makes the fTime > 0 test fail on later frames, so the
						// expiry actions below run once per SetTime.
						this.fcurTime = 0f;
						this.fTime = 0f;
						BossRevive.Instance.time.text = "00:00";
						BossRevive.Instance.bar.fillAmount = this.fcurTime / this.fTime;
						// On expiry a boss scene sends a revive with false, the same request
						// SendRevive makes; a Samsara scene leaves the room with false, whereas
						// the leave button passes true.
						if (App.game.sceneMgr.State is BossSceneState)
						{
							MsgBoss.SendWorldBossRevive(false);
						}
						else if (App.game.sceneMgr.State is SamsaraSceneState)
						{
							MsgSamsara.SendLeaveRoom(false);
						}
					}
				}
			}
		}

		private void BossRevive_Leave(string msg)
		{
			// The two scene checks are independent ifs, so a scene state matching neither sends
			// nothing.
			if (App.game.sceneMgr.State is SamsaraSceneState)
			{
				MsgSamsara.SendLeaveRoom(true);
			}
			if (App.game.sceneMgr.State is BossSceneState)
			{
				MsgBoss.SendWorldBossExit();
			}
		}

		private void BossRevive_Revive(string msg)
		{
			// The plain revive sends true in boss scenes, as opposed to the false sent when a
			// stamina countdown ends; in Samsara it uses the generic player revive.
			if (App.game.sceneMgr.State is BossSceneState)
			{
				MsgBoss.SendWorldBossRevive(true);
			}
			else if (App.game.sceneMgr.State is SamsaraSceneState)
			{
				MsgPlayer.SendPlayerRevive();
			}
		}

		private void BossRevive_ReviveStamina(string msg)
		{
			if (App.game.sceneMgr.State is BossSceneState)
			{
				// needStamina is zero until SetNeedStamina runs; if current stamina is short, the
				// stamina frame opens instead of a revive starting.
				if (App.game.localUserData.WorldBossStamina - this.needStamina < 0)
				{
					WorldBossStaminaFrame.Register();
					App.game.guiMgr.ShowFrame("WorldBossStamina", false);
				}
				else
				{
					// Repeated taps while already waiting are ignored.
					if (this.waitForRevive)
					{
						return;
					}
					// A stamina revive sends nothing yet: it arms Update's countdown, shows the
					// timer and hides the stamina, revive and leave buttons, and the revive
					// request goes out when the countdown reaches zero.
					this.waitForRevive = true;
					BossRevive.Instance.time.enabled = true;
					BossRevive.Instance.bar.transform.parent.gameObject.SetActive(true);
					BossRevive.Instance.reviveStaminaBtn.localScale = Vector3.zero;
					BossRevive.Instance.revivebutton.localScale = Vector3.zero;
					BossRevive.Instance.leavebutton.localScale = Vector3.zero;
				}
			}
		}

		private void SendRevive()
		{
			// bSend makes this send at most once per SetTime call.
			if (this.bSend)
			{
				return;
			}
			this.bSend = true;
			if (App.game.sceneMgr.State is BossSceneState)
			{
				MsgBoss.SendWorldBossRevive(false);
			}
		}

		public void SetDescribe1(string str)
		{
			BossRevive.Instance.desc1.gameObject.SetActive(true);
			BossRevive.Instance.desc1.text = str;
		}

		public void SetDescribe2(string str)
		{
			// SetDescribe2 fills the value label and SetDescribe3 fills desc2, so the method
			// number does not match the label name.
			BossRevive.Instance.value.gameObject.SetActive(true);
			BossRevive.Instance.value.text = str;
		}

		public void SetDescribe3(string str)
		{
			BossRevive.Instance.desc2.gameObject.SetActive(true);
			BossRevive.Instance.desc2.text = str;
		}

		public void SetNeedMoney(string str)
		{
			BossRevive.Instance.Diamond.text = str;
		}

		public void SetNeedStamina(string str)
		{
			// The label is set before parsing, so a non-numeric string is still shown, but
			// int.Parse throws and needStamina keeps its old value.
			BossRevive.Instance.staminalabel.text = str;
			this.needStamina = int.Parse(str);
		}

		public void SetTime(int time, int type)
		{
			// Each SetTime re-arms SendRevive by clearing bSend.
			this.bSend = false;
			this.uitype = type;
			// Type 1 removes the ways to leave: the close event is unregistered, the leave button
			// hidden and the revive button centred horizontally; type 2 restores all three, using
			// the stored vPos. Any other type keeps the current layout.
			if (this.uitype == 1)
			{
				App.game.guiMgr.UnRegisterCloseEvent("BossRevive");
				BossRevive.Instance.leavebutton.gameObject.SetActive(false);
				BossRevive.Instance.revivebutton.localPosition = new Vector3(0f, BossRevive.Instance.revivebutton.localPosition.y, 0f);
			}
			else if (this.uitype == 2)
			{
				App.game.guiMgr.RegisterCloseEvent("BossRevive", new GUIMgr.ButtonEvent(this.BossRevive_Leave));
				BossRevive.Instance.leavebutton.gameObject.SetActive(true);
				BossRevive.Instance.revivebutton.localPosition = BossRevive.Instance.vPos;
			}
			// Both timers start equal, so the bar starts full; a time of 0 leaves fTime at 0, and
			// Update then neither ticks nor fires the expiry actions.
			this.fTime = (float)time;
			this.fcurTime = (float)time;
			BossRevive.Instance.time.text = CommonTools.FormatTime(time);
			BossRevive.Instance.bar.fillAmount = this.fcurTime / this.fTime;
		}

		/// <summary>
		/// False until the auto-revive delegate's first call, which it swallows.
		/// </summary>
		private bool checkboxStarted;

		/// <summary>
		/// Set by a stamina revive; it lets Update count down in boss scenes.
		/// </summary>
		private bool waitForRevive;

		/// <summary>
		/// Stamina cost parsed in SetNeedStamina and checked in BossRevive_ReviveStamina.
		/// </summary>
		private int needStamina;

		/// <summary>
		/// Kept as a field so the delegate can remove all handlers and then add itself back.
		/// </summary>
		private EventDelegate autoReviveCheckbox;
	}
}
