/*
 * Runs the team room lobby for a boss activity. Button events registered with guiMgr send room
 * requests through MsgTeam, tagged with ActivityListFrame.activityType and the static roomID.
 * Public setters pass room number, member list, chat lines, master state and strength values on to
 * the BossTeam view. Chat text is typed on the on-screen keyboard, which Update polls each frame
 * and sends as a team message once it is finished.
 */
namespace Seed
{
	using UnityEngine;
	using chat;

	internal class BossTeamFrame : GUIFrame
	{
		/// <summary>
		/// Static, so it persists across frame instances; setRoomID writes it and the ready and
		/// start requests read it.
		/// </summary>
		public static long roomID;

		public static BossTeamFrame Instance;

		public static bool isMatching;

		/// <summary>
		/// Denominator for the strength bar in setStrengthBar.
		/// </summary>
		public static int maxStrength = 100;

		/// <summary>
		/// Public flag that gates BossTeam_start; nothing in this class sets it.
		/// </summary>
		public bool memberAllReady;

		/// <summary>
		/// Keyboard opened by the chat button; Update sends its text and then drops the reference.
		/// </summary>
		public TouchScreenKeyboard touchKeyBoard;

		/// <summary>
		/// Set by setSelfMaster; role tips open and close only when it is true.
		/// </summary>
		private bool selfIsMaster;

		/// <summary>
		/// Number of addMessage calls since Start; it is never decreased.
		/// </summary>
		private int messageCount;

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<BossTeamFrame>("BossTeam");
			// Registration here always shows the frame at once.
			App.game.guiMgr.ShowFrame("BossTeam", false);
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("BossTeam", false);
		}

		public override void RegisterEvents()
		{
			BossTeamFrame.Instance = this;
			App.game.guiMgr.RegisterEvent("BossTeam_openInvite", new GUIMgr.ButtonEvent(this.BossTeam_openInvite));
			App.game.guiMgr.RegisterEvent("BossTeam_match", new GUIMgr.ButtonEvent(this.BossTeam_match));
			App.game.guiMgr.RegisterEvent("BossTeam_cancleMatch", new GUIMgr.ButtonEvent(this.BossTeam_cancleMatch));
			App.game.guiMgr.RegisterEvent("BossTeam_ready", new GUIMgr.ButtonEvent(this.BossTeam_ready));
			App.game.guiMgr.RegisterEvent("BossTeam_start", new GUIMgr.ButtonEvent(this.BossTeam_start));
			App.game.guiMgr.RegisterEvent("BossTeam_chat", new GUIMgr.ButtonEvent(this.BossTeam_chat));
			App.game.guiMgr.RegisterEvent("BossTeam_buyStrength", new GUIMgr.ButtonEvent(this.BossTeam_buyStrength));
			App.game.guiMgr.RegisterEvent("BossTeam_closeRoleTips", new GUIMgr.ButtonEvent(this.BossTeam_closeRoleTips));
			App.game.guiMgr.RegisterEvent("BossTeam_roleTips", new GUIMgr.ButtonEvent(this.BossTeam_roleTips));
			App.game.guiMgr.RegisterEvent("BossTeam_addFriend", new GUIMgr.ButtonEvent(this.BossTeam_addFriend));
			App.game.guiMgr.RegisterEvent("BossTeam_kickRole", new GUIMgr.ButtonEvent(this.BossTeam_kickRole));
			App.game.guiMgr.RegisterEvent("BossTeam_moveMaster", new GUIMgr.ButtonEvent(this.BossTeam_moveMaster));
			App.game.guiMgr.RegisterEvent("BossTeam_tips", new GUIMgr.ButtonEvent(this.BossTeam_tips));
			App.game.guiMgr.RegisterEvent("BossTeam_close", new GUIMgr.ButtonEvent(this.BossTeam_close));
		}

		public override void UnRegisteEvents()
		{
			App.game.guiMgr.UnRegisterEvent("BossTeam_openInvite");
			App.game.guiMgr.UnRegisterEvent("BossTeam_match");
			App.game.guiMgr.UnRegisterEvent("BossTeam_cancleMatch");
			App.game.guiMgr.UnRegisterEvent("BossTeam_ready");
			App.game.guiMgr.UnRegisterEvent("BossTeam_start");
			App.game.guiMgr.UnRegisterEvent("BossTeam_chat");
			App.game.guiMgr.UnRegisterEvent("BossTeam_buyStrength");
			App.game.guiMgr.UnRegisterEvent("BossTeam_closeRoleTips");
			App.game.guiMgr.UnRegisterEvent("BossTeam_roleTips");
			App.game.guiMgr.UnRegisterEvent("BossTeam_addFriend");
			App.game.guiMgr.UnRegisterEvent("BossTeam_kickRole");
			App.game.guiMgr.UnRegisterEvent("BossTeam_moveMaster");
			App.game.guiMgr.UnRegisterEvent("BossTeam_tips");
			App.game.guiMgr.UnRegisterEvent("BossTeam_close");
			BossTeamFrame.Instance = null;
		}

		public override void Start()
		{
			base.Start();
			this.messageCount = 0;
		}

		public override void Update()
		{
			base.Update();
			// The keyboard is cleared only after non-empty text is sent, so a finished keyboard
			// with empty text stays referenced until the chat button opens a new one.
			if (this.touchKeyBoard != null && this.touchKeyBoard.done && !string.IsNullOrEmpty(this.touchKeyBoard.text))
			{
				string text = this.touchKeyBoard.text;
				// Text goes through TextFilter and then RemoveStringColor before being sent on the
				// team channel with id 0.
				text = CommonTools.TextFilter(text);
				text = CommonTools.RemoveStringColor(text);
				MsgChat.SendMessage(MessageType.kTeam, text, 0L);
				this.touchKeyBoard = null;
			}
		}

		private void BossTeam_openInvite(string msg)
		{
			// isSingle is set to false before Register, and the friend list is requested
			// afterwards.
			TeamMemberInviteFrame.isSingle = false;
			TeamMemberInviteFrame.Register();
			MsgCounterpart.RequestFriend();
		}

		private void BossTeam_match(string msg)
		{
			MsgTeam.MatchRoom(ActivityListFrame.activityType);
		}

		private void BossTeam_cancleMatch(string msg)
		{
			MsgTeam.MatchRoom(ActivityListFrame.activityType);
		}

		private void BossTeam_ready(string msg)
		{
			MsgTeam.BattleRoomPrepare(ActivityListFrame.activityType, BossTeamFrame.roomID);
		}

		private void BossTeam_start(string msg)
		{
			// The start request is sent only when memberAllReady is true; otherwise a tip is shown
			// and no request goes out.
			if (this.memberAllReady)
			{
				MsgTeam.BattleRoomStart(ActivityListFrame.activityType, BossTeamFrame.roomID);
			}
			else
			{
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000129, null));
			}
		}

		private void BossTeam_chat(string msg)
		{
			this.touchKeyBoard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default);
		}

		private void BossTeam_buyStrength(string msg)
		{
			WorldBossStaminaFrame.Register();
			App.game.guiMgr.ShowFrame("WorldBossStamina", false);
		}

		private void BossTeam_closeRoleTips(string msg)
		{
			if (this.selfIsMaster)
			{
				this.closeTips();
			}
		}

		private void BossTeam_roleTips(string msg)
		{
			if (this.selfIsMaster)
			{
				// msg is the clicked member's user id, and long.Parse throws if it is not numeric;
				// clicking one's own entry does nothing.
				long num = long.Parse(msg);
				if (num != App.game.localUserData.UserID)
				{
					int roleIndexById = BossTeam.Instance.getRoleIndexById(num);
					BossTeam.Instance.clickRole(roleIndexById);
				}
			}
		}

		private void BossTeam_addFriend(string msg)
		{
			// The add-friend, kick and move-master handlers all take the target user id as the
			// button message and parse it with long.Parse.
			FriendsKrMgr.Instance.SendAddFriend(long.Parse(msg));
		}

		private void BossTeam_kickRole(string msg)
		{
			MsgTeam.KickRole(long.Parse(msg), ActivityListFrame.activityType);
		}

		private void BossTeam_moveMaster(string msg)
		{
			MsgTeam.MoveRoomMaster(ActivityListFrame.activityType, long.Parse(msg));
		}

		private void BossTeam_tips(string msg)
		{
			string text = App.game.multiLangMgr.GetText(21000169, null);
			SelectDialogFrame.SelectDisplay(text, string.Empty, App.game.multiLangMgr.GetText("sure", null), null);
		}

		private void BossTeam_close(string msg)
		{
			// Only asks the server to leave the room; the frame stays open, and close() is the
			// method that closes and unregisters it.
			MsgTeam.ExistRoom(ActivityListFrame.activityType);
		}

		public void close()
		{
			App.game.guiMgr.CloseFrame("BossTeam");
			BossTeamFrame.UnRegister();
		}

		public void InitUI()
		{
		}

		public void setRoomID(long roomId)
		{
			// Stored statically so later ready and start requests use this room.
			BossTeamFrame.roomID = roomId;
			BossTeam.Instance.setRoomNo(BossTeamFrame.roomID.ToString());
		}

		public void closeTips()
		{
			BossTeam.Instance.closeToleTips();
		}

		public void addRole(long roleId, string icon, string name, string level, bool master, bool ready)
		{
			BossTeam.Instance.addRole(roleId, icon, name, level, master, ready);
		}

		public void clearRoles()
		{
			BossTeam.Instance.clearRole();
		}

		public void addMessage(string name, string message)
		{
			// The counter counts calls, not shown lines: the first 39 calls only add, and from the
			// 40th call on, each call removes index 0 before adding, since messageCount is reset
			// only in Start.
			this.messageCount++;
			if (this.messageCount >= 40)
			{
				this.removeMessage(0);
			}
			BossTeam.Instance.createMessage(name, message);
		}

		public void removeMessage(int index)
		{
			BossTeam.Instance.removeMessage(index);
		}

		public void setSelfMaster(bool master, bool ready)
		{
			// The master flag gates the role tip handlers, and the ready button is hidden when
			// master is true.
			this.selfIsMaster = master;
			BossTeam.Instance.setSelfMaster(master, ready);
			if (master)
			{
				BossTeam.Instance.setButtonReadyActive(false);
			}
		}

		public void setButtonStartActive(bool active)
		{
			BossTeam.Instance.setButtonStartActive(active);
		}

		public void setButtonReadyActive(bool active)
		{
			BossTeam.Instance.setButtonReadyActive(active);
		}

		public void setStrengthBar(int current)
		{
			// Example: current 37 is passed along with maxStrength 100, as 37 of 100.
			BossTeam.Instance.setProgressLabel(current, BossTeamFrame.maxStrength);
		}
	}
}
