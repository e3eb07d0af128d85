/*
 * Turns each row of the s_league_info table into a record of id, name, icon, integralMin and
 * reward.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Ranked match leagues: name, icon, the points to enter and the rewards (drop packet ids).
    /// </summary>
    class s_league_info : s_static_table<s_league_info, s_league_info.s_league_info_data>
    {
        public class s_league_info_data : s_static_info_data
        {
            public int name;
            public string icon;
            /// <summary>
            /// integralMin is read as an integer, while reward is kept as the raw column string and
            /// gen_item does not split it into separate ids.
            /// </summary>
            public int integralMin;
            public string reward;
        }

        public s_league_info()
        {
            tableName = "s_league_info";
        }

        /// <summary>
        /// Returns a new record for each row, typed as the base s_static_info_data.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_league_info_data data = new s_league_info_data();
            data.id = Int(reader, "id");
            data.name = Int(reader, "name");
            data.icon = Str(reader, "icon");
            data.integralMin = Int(reader, "integralMin");
            data.reward = Str(reader, "reward");
            return data;
        }
    }
}
