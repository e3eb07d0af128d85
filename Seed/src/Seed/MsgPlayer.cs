using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The local player's own requests in a fight, and the protocol's positions and rotations as
    /// engine values.
    /// </summary>
    class MsgPlayer
    {
        public static Vector3 TransToVictor3(lib.Position position)
        {
            return new Vector3(position.x, position.y, position.z);
        }

        public static Quaternion TransToQuaternion(lib.Rotation rotation)
        {
            return new Quaternion(rotation.x, rotation.y, rotation.z, rotation.w);
        }

        /// <summary>
        /// The fight is over: the damage each actor has dealt in it is counted no more.
        /// </summary>
        public static void ClearSendDamage()
        {
            ActorData.ClearDamageData();
        }

        /// <summary>
        /// Asks to come back to life in a tower or dungeon fight (the server takes the diamonds);
        /// the request has no body.
        /// </summary>
        public static void SendPlayerRevive()
        {
            ConnectingFrame.StartConnect(string.Empty);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Pve, (int)pve.PveMsg.PLAYER_REVIVE), new byte[0]);
            App.game.netMgr.SendMsg(netmsg);
            Debuger.Log("SendPlayerRevive");
        }

        /// <summary>
        /// The revive was granted: the local player stands again with full HP and MP and the
        /// revive prompt closes.
        /// </summary>
        public static void ResponsePlayerRevive(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            if (player != null)
            {
                player.actorData.HP = player.actorData.HPMAX;
                player.actorData.MP = player.actorData.MPMAX;
                player.GameObjectEntity.SetActiveRecursively(true);
            }
            if (BossReviveFrame.Instance != null)
            {
                BossReviveFrame.UnRegister();
            }
            if (ReviveFrame.Instance != null)
            {
                ReviveFrame.Instance.CloseReviveUI();
            }
            Debuger.Log("ResponsePlayerRevive");
        }
    }
}
