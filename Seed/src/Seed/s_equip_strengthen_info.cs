/*
 * Loads the "s_equip_strengthen_info" table. Each row, for a level and a bigType/smallType slot
 * pair, gives the gold cost, one item id with its quantity, and addition, the percent of the base
 * values that the level adds.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Equipment strengthening costs by level and slot, and the percent of the base values a level adds.
    /// </summary>
    class s_equip_strengthen_info : s_static_table<s_equip_strengthen_info, s_equip_strengthen_info.s_equip_strengthen_info_data>
    {
        public class s_equip_strengthen_info_data : s_static_info_data
        {
            public int level;
            public int bigType;
            public int smallType;
            public int gold;
            /// <summary>
            /// item is a single int id here, unlike the string item columns in the gilding and
            /// promotion tables.
            /// </summary>
            public int item;
            public int itemquantity;
            public int addition;
        }

        public s_equip_strengthen_info()
        {
            tableName = "s_equip_strengthen_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_equip_strengthen_info_data data = new s_equip_strengthen_info_data();
            data.id = Int(reader, "id");
            data.level = Int(reader, "level");
            data.bigType = Int(reader, "bigType");
            data.smallType = Int(reader, "smallType");
            data.gold = Int(reader, "gold");
            data.item = Int(reader, "item");
            data.itemquantity = Int(reader, "itemquantity");
            // addition is stored as a whole-number percent, as the column holds it.
            data.addition = Int(reader, "addition");
            return data;
        }
    }
}
