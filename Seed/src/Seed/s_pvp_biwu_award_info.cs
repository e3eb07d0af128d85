/*
 * Maps rows of the s_pvp_biwu_award_info table to records of level_min, level_max and a package
 * string.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Tournament rank rewards: a rank range and its reward packages.
    /// </summary>
    class s_pvp_biwu_award_info : s_static_table<s_pvp_biwu_award_info, s_pvp_biwu_award_info.s_pvp_biwu_award_info_data>
    {
        public class s_pvp_biwu_award_info_data : s_static_info_data
        {
            /// <summary>
            /// level_min and level_max are read separately. Nothing here checks that level_min is
            /// not above level_max or that ranges in different rows do not overlap.
            /// </summary>
            public int level_min;
            public int level_max;
            /// <summary>
            /// package stays one raw string, and it is not split here.
            /// </summary>
            public string package;
        }

        public s_pvp_biwu_award_info()
        {
            tableName = "s_pvp_biwu_award_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pvp_biwu_award_info_data data = new s_pvp_biwu_award_info_data();
            data.id = Int(reader, "id");
            data.level_min = Int(reader, "level_min");
            data.level_max = Int(reader, "level_max");
            data.package = Str(reader, "package");
            return data;
        }
    }
}
