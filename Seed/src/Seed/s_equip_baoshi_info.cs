/*
 * Loads the "s_equip_baoshi_info" table. Each row gives a socket's type and the open_level at
 * which it opens, both read as ints.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Gem sockets: the level at which each socket opens.
    /// </summary>
    class s_equip_baoshi_info : s_static_table<s_equip_baoshi_info, s_equip_baoshi_info.s_equip_baoshi_info_data>
    {
        public class s_equip_baoshi_info_data : s_static_info_data
        {
            public int type;
            public int open_level;
        }

        public s_equip_baoshi_info()
        {
            tableName = "s_equip_baoshi_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_equip_baoshi_info_data data = new s_equip_baoshi_info_data();
            data.id = Int(reader, "id");
            data.type = Int(reader, "type");
            // open_level is compared by the code that uses these rows; this loader only stores it.
            data.open_level = Int(reader, "open_level");
            return data;
        }
    }
}
