/*
 * Maps rows of the s_resources_info table to records of an integer name and a string icon.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Resource kinds (gold, diamonds...) used as costs.
    /// </summary>
    class s_resources_info : s_static_table<s_resources_info, s_resources_info.s_resources_info_data>
    {
        public class s_resources_info_data : s_static_info_data
        {
            public int name;
            public string icon;
        }

        public s_resources_info()
        {
            tableName = "s_resources_info";
        }

        /// <summary>
        /// name goes through Int and icon through Str, each matching its field's declared type, so
        /// exchanging the helpers would not compile.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_resources_info_data data = new s_resources_info_data();
            data.id = Int(reader, "id");
            data.name = Int(reader, "name");
            data.icon = Str(reader, "icon");
            return data;
        }
    }
}
