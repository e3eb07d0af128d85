/*
 * Turns rows of s_treasure_huodong_info into records of one number, the event's kind. The shared
 * s_static_table base supplies the instance and the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Treasure events: kind.
    /// </summary>
    class s_treasure_huodong_info : s_static_table<s_treasure_huodong_info, s_treasure_huodong_info.s_treasure_huodong_info_data>
    {
        public class s_treasure_huodong_info_data : s_static_info_data
        {
            public int type;
        }

        public s_treasure_huodong_info()
        {
            tableName = "s_treasure_huodong_info";
        }

        /// <summary>
        /// A NULL type cell reads as 0.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_treasure_huodong_info_data data = new s_treasure_huodong_info_data();
            data.id = Int(reader, "id");
            data.type = Int(reader, "type");
            return data;
        }
    }
}
