/*
 * Loads the "s_drop_packet_info" table. gen_item keeps all five drop columns as raw strings,
 * leaving any parsing of their contents to the caller.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Drop packets: the common packet and one per career.
    /// </summary>
    class s_drop_packet_info : s_static_table<s_drop_packet_info, s_drop_packet_info.s_drop_packet_info_data>
    {
        public class s_drop_packet_info_data : s_static_info_data
        {
            /// <summary>
            /// Kept as text exactly as stored, like the other drop columns.
            /// </summary>
            public string hzdropout;
            public string hldropout;
            public string kndropout;
            public string tzdropout;
            public string packet;
        }

        public s_drop_packet_info()
        {
            tableName = "s_drop_packet_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            // Only id is read as an int; every other column is read with Str.
            s_drop_packet_info_data data = new s_drop_packet_info_data();
            data.id = Int(reader, "id");
            data.hzdropout = Str(reader, "hzdropout");
            data.hldropout = Str(reader, "hldropout");
            data.kndropout = Str(reader, "kndropout");
            data.tzdropout = Str(reader, "tzdropout");
            data.packet = Str(reader, "packet");
            return data;
        }
    }
}
