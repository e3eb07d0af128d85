using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The invitations the role has received: from a friend's dungeon room (pve), a multi-player
    /// room (its map is a chapter stage) or an activity team room (map 0). They are listed in the
    /// InviteRequest screen; accepting one joins the room it came from.
    /// </summary>
    public class InviteFriendLogic : LogicModel
    {
        private static InviteFriendLogic instance = null;
        public static InviteFriendLogic Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new InviteFriendLogic();
                }
                return instance;
            }
        }

        class Invitation
        {
            public long id;
            public int career;
            public int level;
            public string name;
            public int map;
            public int vip;
            public int combat;
            public bool friendRoom;
        }

        private List<Invitation> invitations = new List<Invitation>();
        private Invitation accepting = null;

        public InviteFriendLogic()
            : base("InviteFriend")
        {
        }

        /// <summary>
        /// id is the inviter's role (pve, friendRoom), the room label (multi-player) or the room id
        /// (team). An invitation already listed is not added again; the first one listed is selected.
        /// </summary>
        public void ReceiveInvitation(long id, int career, int level, string nickname, int map_id, int vip, int combat, bool friendRoom = false)
        {
            if (invitations.Exists(x => x.id == id))
            {
                return;
            }
            Invitation invitation = new Invitation { id = id, career = career, level = level, name = nickname, map = map_id, vip = vip, combat = combat, friendRoom = friendRoom };
            invitations.Add(invitation);
            if (InviteRequestFrame.Instance == null)
            {
                App.game.guiMgr.RegisterFrame<InviteRequestFrame>("InviteRequest");
                invitations.ForEach(AddRequest);
            }
            else
            {
                AddRequest(invitation);
            }
            App.game.guiMgr.ShowFrame("InviteRequest", false);
        }

        void AddRequest(Invitation x)
        {
            InviteRequestFrame.Instance.AddRequest(x.id, x.level, x.vip, x.career, x.name, x.combat, x.map, x == invitations[0]);
        }

        /// <summary>
        /// Joins the room of the invitation and drops the others.
        /// </summary>
        public void AcceptInvitation(long id)
        {
            accepting = invitations.Find(x => x.id == id);
            if (accepting == null)
            {
                return;
            }
            RemoveAllInvitation();
            if (accepting.map == 0)
            {
                MsgTeam.JoinRoom(id, ActivityListFrame.activityType);
            }
            else if (accepting.friendRoom)
            {
                MsgInviteFriend.SendInviteAccept(id);
            }
            else
            {
                MsgCounterpart.JoinRoom((int)id);
            }
        }

        /// <summary>
        /// Opens the inviter's dungeon room as a member: the inviter is its master.
        /// </summary>
        public void AcceptInvitationSuccess(pve.InviteAcceptResponse response)
        {
            App.game.guiMgr.RegisterFrame<InviteFriendFrame>("InviteFriend");
            App.game.guiMgr.ShowFrame("InviteFriend", false);
            InviteFriendFrame.Instance.IsMaster = false;
            InviteFriendFrame.Instance.MapID = response.map_id;
            if (accepting != null)
            {
                InviteFriendFrame.Instance.MasterName = accepting.name;
                InviteFriendFrame.Instance.AddMember(accepting.id, accepting.vip, accepting.career, accepting.level, true);
            }
            LocalUserData user = App.game.localUserData;
            InviteFriendFrame.Instance.AddMember(user.UserID, user.Vip, user.Career, user.Level, false);
        }

        public void RemoveAllInvitation()
        {
            invitations.Clear();
            App.game.guiMgr.UnRegisterFrame("InviteRequest", false);
        }

        public override void Shutdown()
        {
            instance = null;
        }
    }
}
