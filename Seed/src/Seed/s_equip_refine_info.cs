/*
 * Loads the "s_equip_refine_info" refining table. Each row is keyed in practice by requireCareer,
 * type and level, and carries the experience needed, an icon name with icon_number, and one
 * attribute id with its value.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Equipment refining by career, slot and level: attribute, value, exp and icons.
    /// </summary>
    class s_equip_refine_info : s_static_table<s_equip_refine_info, s_equip_refine_info.s_equip_refine_info_data>
    {
        public class s_equip_refine_info_data : s_static_info_data
        {
            public int requireCareer;
            public int type;
            public int level;
            public int exp;
            public string icon;
            public int icon_number;
            /// <summary>
            /// properties holds a single attribute id, read with Int, and value holds its amount.
            /// </summary>
            public int properties;
            public int value;
        }

        public s_equip_refine_info()
        {
            tableName = "s_equip_refine_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_equip_refine_info_data data = new s_equip_refine_info_data();
            data.id = Int(reader, "id");
            data.requireCareer = Int(reader, "requireCareer");
            data.type = Int(reader, "type");
            data.level = Int(reader, "level");
            data.exp = Int(reader, "exp");
            // icon is the only column read with Str; all the others are ints.
            data.icon = Str(reader, "icon");
            data.icon_number = Int(reader, "icon_number");
            data.properties = Int(reader, "properties");
            data.value = Int(reader, "value");
            return data;
        }
    }
}
