/*
 * Turns rows of the s_role_properties_info table into records that hold only the row id.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Role properties.
    /// </summary>
    class s_role_properties_info : s_static_table<s_role_properties_info, s_role_properties_info.s_role_properties_info_data>
    {
        public class s_role_properties_info_data : s_static_info_data
        {
        }

        public s_role_properties_info()
        {
            tableName = "s_role_properties_info";
        }

        /// <summary>
        /// Reads just the id column. Carrying more data means adding a field to
        /// s_role_properties_info_data and a matching read here.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_role_properties_info_data data = new s_role_properties_info_data();
            data.id = Int(reader, "id");
            return data;
        }
    }
}
