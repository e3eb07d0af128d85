
/*
 * Lists the invitations a player has received and lets them pick one, accept it or refuse them
 * all. AddRequest formats each invitation's level, VIP icon, head icon, battle value and map label
 * for the InviteRequest view and can mark it as selected. select_role holds the chosen inviter's
 * role id, which Accept passes to InviteFriendLogic. Refuse clears both the view and
 * InviteFriendLogic's pending invitations.
 */
namespace Seed
{
	internal class InviteRequestFrame : GUIFrame
	{
		public static InviteRequestFrame Instance = null;
		
		public InviteRequestFrame()
		{
		}
		
		public override void RegisterEvents()
		{
			Instance = this;
			App.game.guiMgr.RegisterEvent("InviteRequest_Close", InviteRequest_Close);
			App.game.guiMgr.RegisterEvent("InviteRequest_Accept", InviteRequest_Accept);
			App.game.guiMgr.RegisterEvent("InviteRequest_Refuse", InviteRequest_Refuse);
			App.game.guiMgr.RegisterEvent("InviteRequest_Select", InviteRequest_Select);
			App.game.guiMgr.RegisterCloseEvent("InviteRequest", InviteRequest_Close);
		}
		
		public override void UnRegisteEvents()
		{
			Instance = null;
			App.game.guiMgr.UnRegisterEvent("InviteRequest_Close");
			App.game.guiMgr.UnRegisterEvent("InviteRequest_Accept");
			App.game.guiMgr.UnRegisterEvent("InviteRequest_Refuse");
			App.game.guiMgr.UnRegisterEvent("InviteRequest_Select");
			App.game.guiMgr.UnRegisterCloseEvent("InviteRequest");
		}
		
		public override void Start()
		{
			base.Start ();
		}
		
		public override void Update()
		{
			base.Update();
		}

        /// <summary>
        /// Role id of the selected invitation; 0 means none is selected.
        /// </summary>
        long select_role = 0;
		public void AddRequest(long role_id, int role_level, int role_vip, int role_career, string role_name, int role_battle, int role_map, bool role_select = false)
		{
			string role_is_vip = string.Empty;
			// VIP icon names pad to two digits, for example 5 gives "vip_05" and 12 gives
			// "vip_12"; 0 or less gives no icon.
			if (role_vip>0)
			{
				if (role_vip<10)
				{
					role_is_vip = "vip_0"+role_vip.ToString();
				}
				else
				{
					role_is_vip = "vip_"+role_vip.ToString();
				}
			}

			
			// A nonzero map first tries the counterpart labels, custom name plus three spaces plus
			// title level, then the s_pve_info map name; if neither is found, no row is added.
			if (role_map!=0)
			{
                customInfo custom = CounterpartMgr.Instance.getCustomInfoByMapID(role_map);
                titleInfo title = CounterpartMgr.Instance.getTitleInfoByMapID(role_map);
                if (custom != null && title != null)
                {
                    InviteRequest.Instance.AddRequest(role_id, "lv."+role_level.ToString(), role_is_vip,CommonTools.GetHeadIcon(role_career),
					                                  role_name, role_battle.ToString(), custom.customName + "   " + title.titleLevel.ToString(), role_select);
                }
                else
                {

				    s_pve_info.s_pve_info_data map =s_pve_info.GetDataById(role_map);
				    if (map != null)
				    {
					    InviteRequest.Instance.AddRequest(role_id, "lv."+role_level.ToString(), role_is_vip,CommonTools.GetHeadIcon(role_career),
					                                  role_name, role_battle.ToString(), App.game.multiLangMgr.GetText(map.mapName), role_select);
				    }
                }
			}
            else
            {
                string mapName = string.Empty;
                // With map 0, only the LumberBoss activity gives a label; any other activity
                // leaves it empty.
                switch (ActivityListFrame.activityType) {
                    case gift.ActivityType.ActivityType_LumberBoss:
                        mapName = "world boss!";
                        break;

                    default: 
                        break;
                }
                InviteRequest.Instance.AddRequest(role_id, "lv."+role_level.ToString(), role_is_vip,CommonTools.GetHeadIcon(role_career),
                                                  role_name, role_battle.ToString(), mapName, role_select);
            }

			if (role_select)
			{
				// The last request added with role_select wins.
				select_role = role_id;
			}
		}
		
		void InviteRequest_Close(string msg)
		{
			App.game.guiMgr.UnRegisterFrame("InviteRequest");
		}
		
		void InviteRequest_Accept(string msg)
		{
			// Accepting with nothing selected shows a tip and closes the frame.
			if (select_role>0)
			{
				InviteFriendLogic.Instance.AcceptInvitation(select_role);
			}
			else
			{
				ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000135));
				InviteRequest_Close(string.Empty);
			}
		}
		
		void InviteRequest_Refuse(string msg)
		{
			select_role = 0;
			InviteRequest.Instance.ClearRequests();
			InviteFriendLogic.Instance.RemoveAllInvitation();			
		}
		
		void InviteRequest_Select(string msg)
		{
			// msg must be the role id as text; long.Parse throws otherwise.
			select_role = long.Parse(msg);
            
			InviteRequest.Instance.SelectRequest(select_role);
		}
	}
}
