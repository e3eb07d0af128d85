using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The numbers of one actor: who it is, its health and mana, its side in a fight and what the
    /// fight has counted for it.
    /// </summary>
    class ActorData
    {
        public long serverId;
        /// <summary>
        /// The table row of an NPC or monster (s_npc_info); 0 for players.
        /// </summary>
        public int clientId;
        public int objectType;
        public string name = string.Empty;
        public int HP;
        public int HPMAX;
        public int MP;
        public int MPMAX;
        /// <summary>
        /// Side in a fight: actors of one group do not fight each other.
        /// </summary>
        public int Group;
        /// <summary>
        /// The server id of the actor a summoned monster or pet belongs to; 0 when it has none.
        /// </summary>
        public long masterId;
        public int viplevel;
        public string guildTitle = string.Empty;
        /// <summary>
        /// Damage the actor has dealt in the current fight.
        /// </summary>
        public long DamageCount;
        public Dictionary<long, PetInfo> petInfo = new Dictionary<long, PetInfo>();
        public FollowPet followPet;
        public List<BuffEffect> buffEffect = new List<BuffEffect>();

        /// <summary>
        /// Starts the damage count of every actor in the scene over, before a new fight.
        /// </summary>
        public static void ClearDamageData()
        {
            foreach (PlayerObject obj in ObjectContainer.playerObjects.Values)
            {
                obj.actorData.DamageCount = 0;
            }
        }
    }

    /// <summary>
    /// The pet that walks beside an actor out of a fight.
    /// </summary>
    class FollowPet
    {
        public long PetServerId;
    }
}
