/*
 * Runs the team invite panel, with three role lists chosen by tab index: friends, nearby players
 * and guild members. Each list is requested from the server the first time its tab is chosen, and
 * each listed role can be invited. addRoleItem, clearRoles, hasInviteFriend and sortRoles forward
 * list changes to TeamMemberInvite.Instance. The static isSingle flag picks between a room invite
 * and a team invite for the activity type in ActivityListFrame.
 */
using UnityEngine;

namespace Seed
{
    class TeamMemberInviteFrame : GUIFrame
    {
        /// <summary>
        /// Request-once flags, one per list. They stay set for this instance's lifetime, so
        /// returning to a tab only switches the view.
        /// </summary>
        private bool initFriendRoles;
        private bool initArroundRoles;
        private bool initGuildRoles;

        /// <summary>
        /// Static and shared across openings; nothing here resets it, so it keeps whatever value a
        /// caller last set.
        /// </summary>
        public static bool isSingle = false;
        //*************************************************************************
        public static TeamMemberInviteFrame Instance;
        /// <summary>
        /// Registering also shows the frame at once.
        /// </summary>
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TeamMemberInviteFrame>("TeamMemberInvite");
            App.game.guiMgr.ShowFrame("TeamMemberInvite");
        }
        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TeamMemberInvite");
        }
        //*************************************************************************
        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("TeamMemberInvite_chooseTable", TeamMemberInvite_chooseTable);
            App.game.guiMgr.RegisterEvent("TeamMemberInvite_inviteRole", TeamMemberInvite_inviteRole);
            App.game.guiMgr.RegisterEvent("TeamMemberInvite_close", TeamMemberInvite_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("TeamMemberInvite_chooseTable");
            App.game.guiMgr.UnRegisterEvent("TeamMemberInvite_inviteRole");
            App.game.guiMgr.UnRegisterEvent("TeamMemberInvite_close");
            Instance = null;
        }

        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// msg is the tab index as text, and int.Parse throws on non-numeric input. Indexes other
        /// than 0 to 2 send no request but are still passed to chooseTableObj.
        /// </summary>
        void TeamMemberInvite_chooseTable(string msg)
        {
            int index = int.Parse(msg);
            switch (index)
            {
                case 0:
                    if (!this.initFriendRoles)
                    {
                        this.initFriendRoles = true;
                        // 发送请求好友信息消息
                        MsgCounterpart.RequestFriend();
                    }
                    break;
                case 1:
                    if (!this.initArroundRoles)
                    {
                        this.initArroundRoles = true;
                        // 发送请求附近玩家信息消息
                        MsgCounterpart.RequestArround();
                    }
                    break;
                case 2:
                    if (!this.initGuildRoles)
                    {
                        this.initGuildRoles = true;
                        // 发送请求公会成员信息消息
                        MsgMyGuild.SendFindMember();
                    }
                    break;
                default:
                    break;
            }
            // 点击切换按钮
            TeamMemberInvite.Instance.chooseTableObj(index);
        }

        /// <summary>
        /// msg carries the role id, and empty input is ignored. In single mode the id is parsed as
        /// int for a room invite; otherwise it is parsed as long for a team invite.
        /// </summary>
        void TeamMemberInvite_inviteRole(string msg)
        {
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            if (isSingle)
            {
                MsgCounterpart.InviteJoinRoom(int.Parse(msg));
            }
            else
            {
                MsgTeam.InviteRole(long.Parse(msg), ActivityListFrame.activityType);
            }
        }

        void TeamMemberInvite_close(string msg)
        {
            this.close();
        }

        public void close()
        {
            App.game.guiMgr.CloseFrame("TeamMemberInvite");
            UnRegister();
        }

        public void addRoleItem(int index, long roleID, string roleIcon, string roleName, 
            string level, string combat, bool canEnter, bool canInvite, bool showDivision, TeamMemberInvite.roleType type)
        {
            TeamMemberInvite.Instance.addRoleItem(index, roleID, roleIcon, roleName, level, combat, canEnter, canInvite,false, type);
        }

        public void clearRoles(TeamMemberInvite.roleType type)
        {
            TeamMemberInvite.Instance.clearFriendRoles(type);
        }

        public void hasInviteFriend(long roleID)
        {
            TeamMemberInvite.Instance.hasInviteFriend(roleID);
        }

        public void sortRoles()
        {
            TeamMemberInvite.Instance.sortRoles();
        }
    }
}
