/*
 * Loads the "s_common_properties_info" table. Each row maps an attribute id to two text ids, one
 * for its name and one for its illustration.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Attribute names and their illustration text ids.
    /// </summary>
    class s_common_properties_info : s_static_table<s_common_properties_info, s_common_properties_info.s_common_properties_info_data>
    {
        public class s_common_properties_info_data : s_static_info_data
        {
            public int name;
            public int illustration;
        }

        public s_common_properties_info()
        {
            tableName = "s_common_properties_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_common_properties_info_data data = new s_common_properties_info_data();
            data.id = Int(reader, "id");
            // Both columns are read with Int, so they hold text ids rather than strings.
            data.name = Int(reader, "name");
            data.illustration = Int(reader, "illustration");
            return data;
        }
    }
}
