using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Makes the actors of a scene (players, NPCs, monsters) with their models and puts them in
    /// ObjectContainer.
    /// </summary>
    partial class ObjectFact
    {
        /// <summary>
        /// NPCs are made by the client and have no server id; theirs count up from here, above
        /// every server id.
        /// </summary>
        private const long NpcIdBase = 1L << 40;
        private static long npcCount = 0;

        /// <summary>
        /// A player in its career's character base, on the Player layer; the local player's data
        /// becomes the role's (localUserData.actorData).
        /// </summary>
        public static PlayerObject CreatePlayer(long serverId, int career, string name)
        {
            PlayerObject player = Create(serverId, 0, ObjectType.player, ModelFact.CreateSingleModel(CareerBase(career)), "Player");
            player.actorData.name = name;
            if (App.game.localUserData.IsLocalUser(serverId))
            {
                App.game.localUserData.actorData = player.actorData;
            }
            return player;
        }

        /// <summary>
        /// Returns null when s_npc_info has no such NPC.
        /// </summary>
        public static PlayerObject CreateNpc(int npcId)
        {
            s_npc_info.s_npc_info_data info = s_npc_info.GetDataById(npcId);
            if (info == null)
            {
                Debuger.LogError("CreateNpc: no npc " + npcId);
                return null;
            }
            npcCount++;
            PlayerObject npc = Create(NpcIdBase + npcCount, npcId, ObjectType.npc, ModelFact.CreateSingleModel(info.model), "NPC");
            npc.InitData(npcId);
            return npc;
        }

        /// <summary>
        /// A monster of s_npc_info row npcId, kept under the server's id for it.
        /// </summary>
        public static PlayerObject CreateMonsters(long netId, int npcId)
        {
            s_npc_info.s_npc_info_data info = s_npc_info.GetDataById(npcId);
            return Create(netId, npcId, ObjectType.monster, ModelFact.CreateSingleModel(info.model), "Monster");
        }

        /// <summary>
        /// The character base of a career: 1 monkey, 2 fox, 3 rabbit, 4 bull; empty for others.
        /// </summary>
        public static string CareerBase(int career)
        {
            switch (career)
            {
                case 1:
                    return "ch_pc_hou_base";
                case 2:
                    return "ch_pc_hu_base";
                case 3:
                    return "ch_pc_tu_base";
                case 4:
                    return "ch_pc_niu_base";
            }
            return string.Empty;
        }

        public static void DeleteMonsterObject(long netId)
        {
            ObjectContainer.RemovePlayerObject(netId);
        }

        private static PlayerObject Create(long id, int clientId, ObjectType type, Model model, string layerName)
        {
            int layer = LayerMask.NameToLayer(layerName);
            foreach (Transform t in model.baseModel.GetComponentsInChildren<Transform>(true))
            {
                t.gameObject.layer = layer;
            }
            if (model.baseModel.GetComponent<CharacterController>() == null)
            {
                model.baseModel.AddComponent<CharacterController>();
            }
            PlayerObject obj = new PlayerObject(id, clientId, (int)type, model);
            ObjectContainer.AddPlayerObject(id, obj);
            return obj;
        }
    }
}
