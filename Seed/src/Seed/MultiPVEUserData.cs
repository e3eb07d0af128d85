using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The player's team dungeon maps, by map id.
    /// </summary>
    class MultiPVEUserData
    {
        public class MapInfo
        {
        }

        public Dictionary<int, MapInfo> mapList = new Dictionary<int, MapInfo>();
    }
}
