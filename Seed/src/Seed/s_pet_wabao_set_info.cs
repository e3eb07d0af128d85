/*
 * Maps rows of the s_pet_wabao_set_info table to records of four integer columns: level, vip,
 * buttonhint and hithint.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Pet treasure dig settings: level and VIP needed, hint texts.
    /// </summary>
    class s_pet_wabao_set_info : s_static_table<s_pet_wabao_set_info, s_pet_wabao_set_info.s_pet_wabao_set_info_data>
    {
        public class s_pet_wabao_set_info_data : s_static_info_data
        {
            public int level;
            public int vip;
            /// <summary>
            /// buttonhint and hithint are declared int, so they hold numbers rather than display
            /// strings.
            /// </summary>
            public int buttonhint;
            public int hithint;
        }

        public s_pet_wabao_set_info()
        {
            tableName = "s_pet_wabao_set_info";
        }

        /// <summary>
        /// All five columns, id included, go through Int, and nothing is range-checked here.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pet_wabao_set_info_data data = new s_pet_wabao_set_info_data();
            data.id = Int(reader, "id");
            data.level = Int(reader, "level");
            data.vip = Int(reader, "vip");
            data.buttonhint = Int(reader, "buttonhint");
            data.hithint = Int(reader, "hithint");
            return data;
        }
    }
}
