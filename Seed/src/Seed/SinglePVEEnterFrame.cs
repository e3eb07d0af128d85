/*
 * Drives the entry screen for a single stage whose id is held in the static mapID. Open stores the
 * id, then registers and shows the frame. Start marks the counterpart messages as single mode and
 * fills the stage name and stamina text from the s_pve_info table. The match, room list, create
 * room and close buttons all go through MsgCounterpart, and while isMatching is set, Update counts
 * whole waiting seconds into the on-screen timer. mapID and roomTitle are static so the room list
 * frame can read them.
 */
using UnityEngine;

namespace Seed
{
	internal class SinglePVEEnterFrame : GUIFrame
	{
		public override void Update()
		{
			base.Update();
			if (this.isMatching)
			{
				// timer keeps its fractional remainder: subtracting 1 instead of resetting means
				// 1.03 s leaves 0.03. At most one second is counted per frame, and any extra time
				// carries over to the following frames.
				this.timer += Time.deltaTime;
				if (this.timer >= 1f)
				{
					this.waitTime++;
					this.timer -= 1f;
					this.setMatchTime(this.waitTime);
				}
			}
		}

		public override void RegisterEvents()
		{
			SinglePVEEnterFrame.Instance = this;
			App.game.guiMgr.RegisterEvent("SinglePVEEnter_roomList", new GUIMgr.ButtonEvent(this.SinglePVEEnter_roomList));
			App.game.guiMgr.RegisterEvent("SinglePVEEnter_enterRoom", new GUIMgr.ButtonEvent(this.SinglePVEEnter_enterRoom));
			App.game.guiMgr.RegisterEvent("SinglePVEEnter_match", new GUIMgr.ButtonEvent(this.SinglePVEEnter_match));
			App.game.guiMgr.RegisterEvent("SinglePVEEnter_cancleMatch", new GUIMgr.ButtonEvent(this.SinglePVEEnter_cancleMatch));
			App.game.guiMgr.RegisterEvent("SinglePVEEnter_close", new GUIMgr.ButtonEvent(this.SinglePVEEnter_close));
		}

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<SinglePVEEnterFrame>("SinglePVEEnter");
		}

		public override void UnRegisteEvents()
		{
			App.game.guiMgr.UnRegisterEvent("SinglePVEEnter_roomList");
			App.game.guiMgr.UnRegisterEvent("SinglePVEEnter_enterRoom");
			App.game.guiMgr.UnRegisterEvent("SinglePVEEnter_match");
			App.game.guiMgr.UnRegisterEvent("SinglePVEEnter_cancleMatch");
			App.game.guiMgr.UnRegisterEvent("SinglePVEEnter_close");
			SinglePVEEnterFrame.Instance = null;
		}

		/// <summary>
		/// The entry screen of stage mapId (the stage map's nodes, a stage task's Go).
		/// </summary>
		public static void Open(int mapId)
		{
			// mapID must be set before Register, because Start reads it through setCustomInfo.
			SinglePVEEnterFrame.mapID = mapId;
			SinglePVEEnterFrame.Register();
			App.game.guiMgr.ShowFrame("SinglePVEEnter");
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("SinglePVEEnter", false);
		}

		public override void Start()
		{
			base.Start();
			MsgCounterpart.isSingle = true;
			this.setCustomInfo();
		}

		public void close()
		{
			App.game.guiMgr.CloseFrame("SinglePVEEnter");
			SinglePVEEnterFrame.UnRegister();
		}

		public void setCustomInfo()
		{
			s_pve_info.s_pve_info_data dataById = s_pve_info.GetDataById(SinglePVEEnterFrame.mapID);
			bool flag = dataById != null;
			if (flag)
			{
				SinglePVEEnter.Instance.setCustomName(App.game.multiLangMgr.GetText(dataById.mapName, null));
				string text = string.Empty;
				// When the stamina cost exceeds current stamina, the stamina figure is wrapped in
				// [ff0000] and [-] colour tags: a cost of 10 with 6 stamina gives
				// "10/[ff0000]6[-]".
				bool flag2 = dataById.costStamina <= App.game.localUserData.Stamina;
				if (flag2)
				{
					text = dataById.costStamina.ToString() + "/" + App.game.localUserData.Stamina.ToString();
				}
				else
				{
					text = string.Concat(new string[]
					{
						dataById.costStamina.ToString(),
						"/[ff0000]",
						App.game.localUserData.Stamina.ToString(),
						"[-]"
					});
				}
				this.setPlayerStamina(text);
				// The stage name is stored for the room list frame, whose InitUI uses it as its
				// title.
				SinglePVERoomListFrame.roomTitle = App.game.multiLangMgr.GetText(dataById.mapName, null);
			}
		}

		public void setPlayerStamina(string num)
		{
			SinglePVEEnter.Instance.setStaminaNum(num);
		}

		/// <summary>
		/// Entering the matching state zeroes both counters and shows 00:00, so each match starts
		/// its timer fresh. Leaving the state only stops Update from counting.
		/// </summary>
		public void setMatch(bool match)
		{
			this.isMatching = match;
			SinglePVEEnter.Instance.setMatchState(match);
			bool flag = this.isMatching;
			if (flag)
			{
				this.waitTime = 0;
				this.timer = 0f;
				SinglePVEEnter.Instance.setMatchTime("00:00");
			}
		}

		public void setMatchTime(int seconds)
		{
			string text = CommonTools.FormatTime(seconds);
			SinglePVEEnter.Instance.setMatchTime(text);
		}

		private void SinglePVEEnter_roomList(string msg)
		{
			// While a match is running, the same StartSingleMatch call is sent with mapID and tip
			// 21000132 is shown before the room list is requested.
			if (this.isMatching)
			{
				MsgCounterpart.StartSingleMatch(SinglePVEEnterFrame.mapID);
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000132, null));
			}
			MsgCounterpart.RequestRoomList();
		}

		private void SinglePVEEnter_enterRoom(string msg)
		{
			if (this.isMatching)
			{
				MsgCounterpart.StartSingleMatch(SinglePVEEnterFrame.mapID);
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000132, null));
			}
			// isSingle is set before Register so the room number input frame is opened in single
			// mode.
			TeamNumberInputFrame.isSingle = true;
			TeamNumberInputFrame.Register();
		}

		private void SinglePVEEnter_match(string msg)
		{
			MsgCounterpart.StartSingleMatch(SinglePVEEnterFrame.mapID);
		}

		private void SinglePVEEnter_cancleMatch(string msg)
		{
			// Sends exactly the same request as the match button; isMatching itself changes only
			// through setMatch.
			MsgCounterpart.StartSingleMatch(SinglePVEEnterFrame.mapID);
		}

		private void SinglePVEEnter_close(string msg)
		{
			if (this.isMatching)
			{
				MsgCounterpart.StartSingleMatch(SinglePVEEnterFrame.mapID);
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000132, null));
			}
			// Clears the stage map's moveFlag, when the map exists, before the frame is closed.
			if (SinglePveMap.Instance != null)
			{
				SinglePveMap.Instance.moveFlag = false;
			}
			this.close();
		}

		public static SinglePVEEnterFrame Instance;

		/// <summary>
		/// Static so it outlives this frame; SinglePVERoomListFrame reads it to create rooms and to
		/// filter the room list.
		/// </summary>
		public static int mapID = 0;

		private bool isMatching;

		private float timer;

		private int waitTime;
	}
}
