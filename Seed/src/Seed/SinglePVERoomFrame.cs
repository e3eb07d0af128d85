/*
 * Runs the team room for a single stage. Register creates and shows it, Start binds four member
 * slots and reads the stamina maximum, and outside callers fill in the room number, members,
 * master state and chat messages through the public setters. Buttons map to MsgCounterpart calls
 * for invites, starting a team match, kicking and leaving, and to stamina purchase and friend
 * requests. Chat input comes from the on-screen keyboard, which Update polls each frame and sends
 * once it is finished.
 */
using UnityEngine;

namespace Seed
{
	internal class SinglePVERoomFrame : GUIFrame
	{
		public override void RegisterEvents()
		{
			SinglePVERoomFrame.Instance = this;
			App.game.guiMgr.RegisterEvent("SinglePVERoom_openInvite", new GUIMgr.ButtonEvent(this.SinglePVERoom_openInvite));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_ready", new GUIMgr.ButtonEvent(this.SinglePVERoom_ready));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_start", new GUIMgr.ButtonEvent(this.SinglePVERoom_start));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_chat", new GUIMgr.ButtonEvent(this.SinglePVERoom_chat));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_buyStrength", new GUIMgr.ButtonEvent(this.SinglePVERoom_buyStrength));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_closeRoleTips", new GUIMgr.ButtonEvent(this.SinglePVERoom_closeRoleTips));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_roleTips", new GUIMgr.ButtonEvent(this.SinglePVERoom_roleTips));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_addFriend", new GUIMgr.ButtonEvent(this.SinglePVERoom_addFriend));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_kickRole", new GUIMgr.ButtonEvent(this.SinglePVERoom_kickRole));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_tips", new GUIMgr.ButtonEvent(this.SinglePVERoom_tips));
			App.game.guiMgr.RegisterEvent("SinglePVERoom_close", new GUIMgr.ButtonEvent(this.SinglePVERoom_close));
		}

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<SinglePVERoomFrame>("SinglePVERoom");
			App.game.guiMgr.ShowFrame("SinglePVERoom", false);
		}

		public override void UnRegisteEvents()
		{
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_openInvite");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_ready");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_start");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_chat");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_buyStrength");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_closeRoleTips");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_roleTips");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_addFriend");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_kickRole");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_tips");
			App.game.guiMgr.UnRegisterEvent("SinglePVERoom_close");
			SinglePVERoomFrame.Instance = null;
		}

		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("SinglePVERoom", false);
		}

		public override void Start()
		{
			base.Start();
			SinglePVERoom.Instance.roles = CommonTools.Slots<TeamRoleItem>(base.Root, "roles", 4);
			this.messageCount = 0;
			this.InitUI();
		}

		public override void Update()
		{
			base.Update();
			// The keyboard is polled rather than awaited. Once it reports done with text, the line
			// is filtered, stripped of colour codes and sent as team chat, and the field is nulled
			// so the line is sent only once. A finished but empty input leaves the field set and
			// sends nothing.
			bool flag = this.touchKeyBoard != null && this.touchKeyBoard.done && !string.IsNullOrEmpty(this.touchKeyBoard.text);
			if (flag)
			{
				string text = this.touchKeyBoard.text;
				text = CommonTools.TextFilter(text);
				text = CommonTools.RemoveStringColor(text);
				MsgChat.SendMessage(chat.MessageType.kTeam, text, 0L);
				this.touchKeyBoard = null;
			}
		}

		private void SinglePVERoom_openInvite(string msg)
		{
			// isSingle is set before Register so the invite frame opens in single mode; the friend
			// list is requested afterwards.
			TeamMemberInviteFrame.isSingle = true;
			TeamMemberInviteFrame.Register();
			MsgCounterpart.RequestFriend();
		}

		private void SinglePVERoom_ready(string msg)
		{
		}

		private void SinglePVERoom_start(string msg)
		{
			int roomRoleCount = SinglePVERoom.Instance.getRoomRoleCount();
			// A match needs at least two members in the room; with only one, tip 21000167 is shown
			// and nothing is sent.
			bool flag = roomRoleCount < 2;
			if (flag)
			{
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000167, null));
			}
			else
			{
				// The start button is hidden before the request goes out, and it is shown again
				// only through setButtonStartActive.
				this.setButtonStartActive(false);
				MsgCounterpart.StartTeamMatch(false);
			}
		}

		private void SinglePVERoom_chat(string msg)
		{
			this.touchKeyBoard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default);
		}

		private void SinglePVERoom_buyStrength(string msg)
		{
			MsgProfile.SendFindStaminaBuy(false);
		}

		private void SinglePVERoom_closeRoleTips(string msg)
		{
			// Role tips open and close only for the room master, as recorded by setSelfMaster.
			if (this.selfIsMaster)
			{
				this.closeTips();
			}
		}

		private void SinglePVERoom_roleTips(string msg)
		{
			bool flag = this.selfIsMaster;
			if (flag)
			{
				SinglePVERoom.Instance.clickRole(int.Parse(msg));
			}
		}

		private void SinglePVERoom_addFriend(string msg)
		{
			FriendsKrMgr.Instance.SendAddFriend(long.Parse(msg));
		}

		private void SinglePVERoom_kickRole(string msg)
		{
			// Kicking sends LeaveRoom with the chosen member's id, while the close button sends
			// the same call with the local user's id.
			MsgCounterpart.LeaveRoom(long.Parse(msg));
		}

		private void SinglePVERoom_tips(string msg)
		{
			string text = App.game.multiLangMgr.GetText(21000159, null);
			SelectDialogFrame.SelectDisplay(text, string.Empty, App.game.multiLangMgr.GetText("sure", null), null);
		}

		private void SinglePVERoom_close(string msg)
		{
			// The frame itself is not closed here; close must be called separately.
			MsgCounterpart.LeaveRoom(App.game.localUserData.UserID);
		}

		public void close()
		{
			bool flag = SinglePveMap.Instance != null;
			if (flag)
			{
				SinglePveMap.Instance.moveFlag = false;
			}
			App.game.guiMgr.CloseFrame("SinglePVERoom");
			SinglePVERoomFrame.UnRegister();
		}

		public void InitUI()
		{
			// The configured maximum replaces the default of 100; int.Parse throws if the config
			// value is not an integer.
			this.maxStrength = int.Parse(SysDef.GetConfig("profile_stamina_max"));
			int stamina = App.game.localUserData.Stamina;
			this.setStrengthBar(stamina);
		}

		public void setRoomID(long roomId)
		{
			SinglePVERoomFrame.roomID = roomId;
			SinglePVERoom.Instance.setRoomNo(SinglePVERoomFrame.roomID.ToString());
		}

		public void closeTips()
		{
			SinglePVERoom.Instance.closeToleTips();
		}

		public void addRole(long roleId, string icon, string name, string level, string combat, bool master, bool ready)
		{
			SinglePVERoom.Instance.addRole(roleId, icon, name, level, combat, master, ready);
		}

		public void clearRoles()
		{
			SinglePVERoom.Instance.clearRole();
		}

		/// <summary>
		/// messageCount counts every message added and is never decreased. So from the 40th call
		/// on, each new message first removes the oldest one at index 0, which keeps 39 messages
		/// after each addition.
		/// </summary>
		public void addMessage(string name, string message)
		{
			this.messageCount++;
			bool flag = this.messageCount >= 40;
			if (flag)
			{
				this.removeMessage(0);
			}
			SinglePVERoom.Instance.createMessage(name, message);
			SinglePVERoom.Instance.setMessageBarValue(0);
		}

		public void removeMessage(int index)
		{
			SinglePVERoom.Instance.removeMessage(index);
		}

		public void setSelfMaster(bool master)
		{
			this.selfIsMaster = master;
			SinglePVERoom.Instance.setSelfMaster(master);
		}

		public void setButtonStartActive(bool active)
		{
			SinglePVERoom.Instance.setButtonStartActive(active);
		}

		public void setButtonReadyActive(bool active)
		{
			SinglePVERoom.Instance.setButtonReadyActive(active);
		}

		public void setStrengthBar(int current)
		{
			SinglePVERoom.Instance.setProgressLabel(current, this.maxStrength);
		}

		public static SinglePVERoomFrame Instance;

		/// <summary>
		/// Set by setRoomID and shown in the view as the room number.
		/// </summary>
		public static long roomID = 0L;

		/// <summary>
		/// Non-null from opening the keyboard until its finished, non-empty text is sent.
		/// </summary>
		public TouchScreenKeyboard touchKeyBoard;

		public int maxStrength = 100;

		/// <summary>
		/// Set only through setSelfMaster and false until then, so role tips stay disabled for a
		/// member who is not the master.
		/// </summary>
		private bool selfIsMaster;

		private int messageCount;
	}
}
