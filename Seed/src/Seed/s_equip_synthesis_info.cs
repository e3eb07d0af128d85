/*
 * Loads the "s_equip_synthesis_info" promotion table. equipId1 is the base equipment and equipId2
 * what it becomes. item and value are kept as strings, so the item list and its amounts are left
 * unparsed here.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Equipment promotion recipes: the base equipment, what it becomes and the items it costs.
    /// </summary>
    class s_equip_synthesis_info : s_static_table<s_equip_synthesis_info, s_equip_synthesis_info.s_equip_synthesis_info_data>
    {
        public class s_equip_synthesis_info_data : s_static_info_data
        {
            public int equipId1;
            public int equipId2;
            /// <summary>
            /// item and value are both raw text; this loader does not split them.
            /// </summary>
            public string item;
            public string value;
        }

        public s_equip_synthesis_info()
        {
            tableName = "s_equip_synthesis_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_equip_synthesis_info_data data = new s_equip_synthesis_info_data();
            data.id = Int(reader, "id");
            data.equipId1 = Int(reader, "equipId1");
            data.equipId2 = Int(reader, "equipId2");
            data.item = Str(reader, "item");
            data.value = Str(reader, "value");
            return data;
        }
    }
}
