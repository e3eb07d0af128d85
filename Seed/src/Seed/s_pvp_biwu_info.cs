/*
 * Maps rows of the s_pvp_biwu_info table to records of allwin_number, multi_language and title.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Tournament groups: name text, titles and the wins for a full streak.
    /// </summary>
    class s_pvp_biwu_info : s_static_table<s_pvp_biwu_info, s_pvp_biwu_info.s_pvp_biwu_info_data>
    {
        public class s_pvp_biwu_info_data : s_static_info_data
        {
            public int allwin_number;
            public int multi_language;
            /// <summary>
            /// title is kept as a raw string, and gen_item does not split it.
            /// </summary>
            public string title;
        }

        public s_pvp_biwu_info()
        {
            tableName = "s_pvp_biwu_info";
        }

        /// <summary>
        /// Reads three columns besides id from the current row into a new record.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pvp_biwu_info_data data = new s_pvp_biwu_info_data();
            data.id = Int(reader, "id");
            data.allwin_number = Int(reader, "allwin_number");
            data.multi_language = Int(reader, "multi_language");
            data.title = Str(reader, "title");
            return data;
        }
    }
}
