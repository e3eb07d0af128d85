using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// Every actor of the current scene, by server id.
    /// </summary>
    class ObjectContainer
    {
        public static Dictionary<long, PlayerObject> playerObjects = new Dictionary<long, PlayerObject>();

        /// <summary>
        /// Adding an id again replaces the actor kept under it.
        /// </summary>
        public static void AddPlayerObject(long id, PlayerObject obj)
        {
            playerObjects[id] = obj;
        }

        /// <summary>
        /// Returns null when no actor has this id.
        /// </summary>
        public static PlayerObject GetPlayerObject(long id)
        {
            PlayerObject obj;
            playerObjects.TryGetValue(id, out obj);
            return obj;
        }

        /// <summary>
        /// The first actor made from this table row (an NPC or monster id), or null.
        /// </summary>
        public static PlayerObject GetPlayerObjectByClientId(int clientId)
        {
            foreach (PlayerObject obj in playerObjects.Values)
            {
                if (obj.actorData.clientId == clientId)
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the actor out of the scene and destroys its model.
        /// </summary>
        public static void RemovePlayerObject(long id)
        {
            PlayerObject obj = GetPlayerObject(id);
            if (obj != null)
            {
                playerObjects.Remove(id);
                obj.Destroy();
            }
        }

        public static void DestroyAllPlayers()
        {
            foreach (long id in new List<long>(playerObjects.Keys))
            {
                RemovePlayerObject(id);
            }
        }

        /// <summary>
        /// Runs each actor's action and AI for this frame.
        /// </summary>
        public static void Update()
        {
            foreach (PlayerObject obj in new List<PlayerObject>(playerObjects.Values))
            {
                obj.Update();
            }
        }
    }
}
