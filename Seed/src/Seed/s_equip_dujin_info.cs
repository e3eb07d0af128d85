/*
 * Loads the "s_equip_dujin_info" gilding table. level, profession, part and target are read as
 * ints. item, value and type are kept as strings, so any list format in them is left to whoever
 * reads the row.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Gilding costs by level, career and slot.
    /// </summary>
    class s_equip_dujin_info : s_static_table<s_equip_dujin_info, s_equip_dujin_info.s_equip_dujin_info_data>
    {
        public class s_equip_dujin_info_data : s_static_info_data
        {
            public int level;
            public int profession;
            public int part;
            public int target;
            /// <summary>
            /// These three text columns are not split or converted here.
            /// </summary>
            public string item;
            public string value;
            public string type;
        }

        public s_equip_dujin_info()
        {
            tableName = "s_equip_dujin_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            // Each column is fetched by name, so the reader's column order does not matter.
            s_equip_dujin_info_data data = new s_equip_dujin_info_data();
            data.id = Int(reader, "id");
            data.level = Int(reader, "level");
            data.profession = Int(reader, "profession");
            data.part = Int(reader, "part");
            data.target = Int(reader, "target");
            data.item = Str(reader, "item");
            data.value = Str(reader, "value");
            data.type = Str(reader, "type");
            return data;
        }
    }
}
