/*
 * Loads the "s_compound_info" synthesis table. gen_item reads type, queenid and number as ints and
 * frontid as raw text. Any list format inside frontid is left to whoever reads the row.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Item synthesis recipes: the items used and the item made.
    /// </summary>
    class s_compound_info : s_static_table<s_compound_info, s_compound_info.s_compound_info_data>
    {
        public class s_compound_info_data : s_static_info_data
        {
            public int type;
            public string frontid;
            public int queenid;
            public int number;
        }

        public s_compound_info()
        {
            tableName = "s_compound_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_compound_info_data data = new s_compound_info_data();
            data.id = Int(reader, "id");
            data.type = Int(reader, "type");
            // frontid is stored as a string and is not split here.
            data.frontid = Str(reader, "frontid");
            data.queenid = Int(reader, "queenid");
            data.number = Int(reader, "number");
            return data;
        }
    }
}
