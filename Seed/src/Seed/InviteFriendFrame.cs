/*
 * Runs the room screen where a leader invites friends into a map from s_pve_info and members wait
 * for the start. The opener sets IsMaster, then MapID and MasterName, which configure the
 * InviteFriend view. MapID branches on IsMaster, so IsMaster has to be set first. Friend lists
 * arrive in pages of Friend_PageSize through ExcuteFriendData, and member changes arrive through
 * AddMember and RemoveMember. Every way out goes through InviteFriend_Leave, which sends a leave
 * message, unregisters the frame and returns to the village.
 */
using System;
using UnityEngine;
using contact;

namespace Seed
{
	internal class InviteFriendFrame : GUIFrame
	{
		public static InviteFriendFrame Instance = null;
		
		public InviteFriendFrame()
		{
			
			
		}
		
		bool isMaster;
		public bool IsMaster
		{
			get {  return isMaster; }
			// The view is told first and AddMemberPosition(4) runs on every set. A leader
			// refreshes the friend list and hides Leave; others hide Start and Refresh. A zero
			// scale is what hides a button.
			set 
			{	
				InviteFriend.Instance.IsMaster = value;
				InviteFriend.Instance.AddMemberPosition(4);
				if (value)
				{
					InviteFriend_Refresh(string.Empty);
					InviteFriend.Instance.Trans_Leave.localScale = Vector3.zero;
				}
				else
				{
					InviteFriend.Instance.Trans_Start.localScale = Vector3.zero;
					InviteFriend.Instance.Trans_Refresh.localScale = Vector3.zero;
				}
				isMaster = value;	
			}
		}
		
		/// <summary>
		/// Set only for the leader and used to filter friends by level; otherwise it stays 0, so no
		/// friend is filtered out by level.
		/// </summary>
		int requiredLevel;
		public int MapID
		{
			set
			{
				s_pve_info.s_pve_info_data data = s_pve_info.GetDataById(value);
				InviteFriend.Instance.Label_Title.text = App.game.multiLangMgr.GetText(data.mapName);
				if (IsMaster)
				{
					requiredLevel = data.requiredLevel;
				}
				else
				{
					InviteFriend.Instance.Texture_Map.SetTexture(data.mapIcon+"_large");
					InviteFriend.Instance.Label_MapLevel.text = data.requiredLevel.ToString();
					// Stamina shows as cost over current, for example "6/120".
					InviteFriend.Instance.Label_MapStamina.text = data.costStamina.ToString()+"/"+App.game.localUserData.Stamina.ToString();
				}
			}
		}
		
		public string MasterName
		{
			set
			{
				InviteFriend.Instance.Label_MasterName.text = App.game.multiLangMgr.GetText("7400353",value.ToString());
			}
		}
		
		public override void RegisterEvents()
		{
			Instance = this;
			App.game.guiMgr.RegisterEvent("InviteFriend_Close", InviteFriend_Close);
			App.game.guiMgr.RegisterEvent("InviteFriend_Refresh", InviteFriend_Refresh);
			App.game.guiMgr.RegisterEvent("InviteFriend_Start", InviteFriend_Start);
			App.game.guiMgr.RegisterEvent("InviteFriend_Leave", InviteFriend_Leave);
			App.game.guiMgr.RegisterEvent("InviteFriend_Member", InviteFriend_Member);
			App.game.guiMgr.RegisterEvent("InviteFriend_Invite", InviteFriend_Invite);
			App.game.guiMgr.RegisterEvent("InviteFriend_Border", InviteFriend_Border);
			App.game.guiMgr.RegisterCloseEvent("InviteFriend", InviteFriend_Close);
			App.game.guiMgr.RegisterCloseEvent("InviteFriend", InviteFriend_Leave);
		}
		
		public override void UnRegisteEvents()
		{
			Instance = null;
			App.game.guiMgr.UnRegisterEvent("InviteFriend_Close");
			App.game.guiMgr.UnRegisterEvent("InviteFriend_Refresh");
			App.game.guiMgr.UnRegisterEvent("InviteFriend_Start");
			App.game.guiMgr.UnRegisterEvent("InviteFriend_Leave");
			App.game.guiMgr.UnRegisterEvent("InviteFriend_Member");
			App.game.guiMgr.UnRegisterEvent("InviteFriend_Invite");
			App.game.guiMgr.UnRegisterEvent("InviteFriend_Border");
			App.game.guiMgr.UnRegisterCloseEvent("InviteFriend");
		}
		
		public override void Start()
		{
			base.Start ();
		}
		
		public override void Update()
		{
			base.Update();
		}
		
		public void ExcuteRequestSuccess()
		{
			ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(7400354));
			// friend_request_id is the friend invited last, so this success marks that friend's
			// button.
			InviteFriend.Instance.GetFriendItem(friend_request_id).InviteButton.ButtonEnable = false;
		}
		
		public const int Friend_PageSize = 20;
		int Friend_Page = 0;
		/// <summary>
		/// Becomes true once a page comes back short, stopping further page requests until a
		/// refresh.
		/// </summary>
		bool Friend_OutOfCount = false;
		public void ExcuteFriendData(FindRoleFriendsByLevelResponse dataMsg)
		{
			for(int i=0, count = dataMsg.list.Count; i<count; i++)
			{
				FriendsInfo info = dataMsg.list[i];
				// Friends with a positive off_line_time, a relation other than ONE, or a level
				// below requiredLevel are skipped.
				if (info.off_line_time>0) continue;
				if (info.relation_level != RelationLevel.ONE)
					continue;
				if (info.level >= requiredLevel)
				AddFriend(info.friend_id, info.vip, info.career, info.friend_nick_name, info.level, info.combat);
			}
			if (dataMsg.list.Count<Friend_PageSize)
			{
				Friend_OutOfCount = true;
			}
			else
			{
				// A full page that still leaves fewer than six friends shown requests the next
				// page at once. For example, if page 0 returns 20 entries and 4 pass the filter,
				// page 1 follows; a page of 12 entries ends paging.
				if (InviteFriend.Instance.FriendCount()<6)
				{
					InviteFriend_Border(string.Empty);
				}
			}
			
		}

        long masterId = 0;
		public void AddMember(long role_id, int role_vip, int role_carrer, int role_level, bool role_master)
		{
			// VIP label is "vip0" plus the level, for example 3 gives "vip03"; level 0 gives an
			// empty label.
			InviteFriend.Instance.SetMember(role_id, role_vip==0?"":"vip0"+role_vip.ToString(), CommonTools.GetHeadIcon(role_carrer), "lv."+role_level.ToString(), role_master);
            if (role_master)
            {
                masterId = role_id;
            }
		}
		
		public void RemoveMember(long role_id)
		{
			InviteFriend.Instance.RemoveMember(role_id);

            // Losing the leader shows a message whose callback leaves the room.
            if (role_id == masterId)
            {
                CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText(7400355), string.Empty, RoomCancel, false);
            }
		}
		
		public void AddFriend(long role_id, int role_vip, int role_carrer, string role_name, int role_level, int role_battle)
		{
			InviteFriend.Instance.AddFriend(role_id, role_vip==0?"":"vip0"+role_vip.ToString(), CommonTools.GetHeadIcon(role_carrer), role_name, role_battle.ToString(), "lv."+role_level.ToString());
		}
		
		void InviteFriend_Close(string msg)
		{
			InviteFriend_Leave(msg);
		}
		
		void InviteFriend_Refresh(string msg)
		{
			// Paging restarts at page 0 with the shown list cleared.
			Friend_Page = 0;
			Friend_OutOfCount = false;
			InviteFriend.Instance.ClearFriends();
			MsgFriends.SendFriendsList(1, Friend_Page, Friend_PageSize );
		}
		
		void InviteFriend_Start(string msg)
		{
			MsgInviteFriend.SendInviteStart();
		}

        void InviteFriend_Leave(string msg)
        {
            MsgInviteFriend.SendInviteLeave();
            App.game.guiMgr.UnRegisterFrame("InviteFriend", false);
            // The NPC map id is remembered before returning to the village.
            if ((App.game.sceneMgr.State) is NpcSceneState)
            {
                NpcSceneState npcState = (App.game.sceneMgr.State as NpcSceneState);
                App.game.sceneMgr.SceneLastNpcMapId = npcState.MapId;
            }
			
            CommonTools.ReturnToVillage(0);
        }
		
		void InviteFriend_Member(string msg)
		{
			if (string.IsNullOrEmpty(msg)) return;
			long member_icon = long.Parse(msg);
			// Tapping one's own member slot opens no profile.
			if (member_icon != App.game.localUserData.UserID)
				MsgProfile.SendProfileInfo(member_icon);
		}
		
		long friend_request_id = 0;
		void InviteFriend_Invite(string msg)
		{
			long friend_icon = long.Parse(msg);
			// Kept so ExcuteRequestSuccess can find this friend's invite button.
			friend_request_id = friend_icon;
			MsgInviteFriend.SendInviteFriend(friend_icon);
		}
		
		void InviteFriend_Border(string msg)
		{
			if (!Friend_OutOfCount)
			{
				// Reached from the view's scroll event and from ExcuteFriendData's automatic
				// refill.
				Friend_Page	++;
				MsgFriends.SendFriendsList(1, Friend_Page, Friend_PageSize);
			}
		}
		
		void RoomCancel()
		{
			InviteFriend_Leave(string.Empty);
		}
	}
}
