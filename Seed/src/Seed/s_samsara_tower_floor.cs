/*
 * Turns each row of s_samsara_tower_floor into a record with the floor's first-wave delay, its
 * time limit and its icon name. The shared s_static_table base handles the single instance and the
 * lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Samsara tower floors: first-wave delay and time limit (seconds) and the floor's icon.
    /// </summary>
    class s_samsara_tower_floor : s_static_table<s_samsara_tower_floor, s_samsara_tower_floor.s_samsara_tower_floor_data>
    {
        public class s_samsara_tower_floor_data : s_static_info_data
        {
            public int refreshDelay;
            public int timeLimit;
            public string icon;
        }

        public s_samsara_tower_floor()
        {
            tableName = "s_samsara_tower_floor";
        }

        /// <summary>
        /// A NULL refreshDelay or timeLimit reads as 0, and a NULL icon reads as an empty string. A
        /// floor with a blank limit therefore gets timeLimit 0 rather than an error.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_samsara_tower_floor_data data = new s_samsara_tower_floor_data();
            data.id = Int(reader, "id");
            data.refreshDelay = Int(reader, "refreshDelay");
            data.timeLimit = Int(reader, "timeLimit");
            data.icon = Str(reader, "icon");
            return data;
        }
    }
}
