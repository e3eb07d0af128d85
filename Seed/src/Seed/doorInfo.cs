using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// An open team room shown as a portal door in town: the room (doorID), its map and place, and
    /// its members; the first role is the room's owner. Also put on the door object, so a tap on
    /// the door finds its room.
    /// </summary>
    public class doorInfo : MonoBehaviour
    {
        public int doorID;
        public int mapID;
        public Vector3 position;
        public List<string> names = new List<string>();
        public List<long> roles = new List<long>();

        public doorInfo()
        {
        }

        public doorInfo(int id, int map, Vector3 pos)
        {
            doorID = id;
            mapID = map;
            position = pos;
        }
    }
}
