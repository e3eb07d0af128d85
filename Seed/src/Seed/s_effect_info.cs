/*
 * Loads the "s_effect_info" table. Each row pairs an id with a resource string res.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Effects.
    /// </summary>
    class s_effect_info : s_static_table<s_effect_info, s_effect_info.s_effect_info_data>
    {
        public class s_effect_info_data : s_static_info_data
        {
            public string res;
        }

        public s_effect_info()
        {
            tableName = "s_effect_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_effect_info_data data = new s_effect_info_data();
            data.id = Int(reader, "id");
            // res is read as text and returned unchanged.
            data.res = Str(reader, "res");
            return data;
        }
    }
}
