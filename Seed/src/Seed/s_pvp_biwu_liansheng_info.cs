/*
 * Turns rows of the s_pvp_biwu_liansheng_info table into records of two integers, multi_language
 * and jifen.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Tournament win streaks: text and points.
    /// </summary>
    class s_pvp_biwu_liansheng_info : s_static_table<s_pvp_biwu_liansheng_info, s_pvp_biwu_liansheng_info.s_pvp_biwu_liansheng_info_data>
    {
        public class s_pvp_biwu_liansheng_info_data : s_static_info_data
        {
            public int multi_language;
            public int jifen;
        }

        public s_pvp_biwu_liansheng_info()
        {
            tableName = "s_pvp_biwu_liansheng_info";
        }

        /// <summary>
        /// Each call reads only the current row, and moving the reader to the next row is left to
        /// its caller.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pvp_biwu_liansheng_info_data data = new s_pvp_biwu_liansheng_info_data();
            data.id = Int(reader, "id");
            data.multi_language = Int(reader, "multi_language");
            data.jifen = Int(reader, "jifen");
            return data;
        }
    }
}
