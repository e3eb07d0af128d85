/*
 * Turns rows of s_vip_info into one record per VIP level, holding a samsara string and an int
 * value. The shared s_static_table base supplies the instance and the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// VIP levels: a value per level and the samsara tower extras.
    /// </summary>
    class s_vip_info : s_static_table<s_vip_info, s_vip_info.s_vip_info_data>
    {
        public class s_vip_info_data : s_static_info_data
        {
            /// <summary>
            /// samsara stays as the raw string of the row. value is an int and is 0 when the cell
            /// is NULL.
            /// </summary>
            public string samsara;
            public int value;
        }

        public s_vip_info()
        {
            tableName = "s_vip_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_vip_info_data data = new s_vip_info_data();
            data.id = Int(reader, "id");
            data.samsara = Str(reader, "samsara");
            data.value = Int(reader, "value");
            return data;
        }
    }
}
