/*
 * Maps each row of the s_pass_info table to a record that keeps only the row's id.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Passes.
    /// </summary>
    class s_pass_info : s_static_table<s_pass_info, s_pass_info.s_pass_info_data>
    {
        /// <summary>
        /// Declares no fields of its own, so a record carries just the inherited id.
        /// </summary>
        public class s_pass_info_data : s_static_info_data
        {
        }

        public s_pass_info()
        {
            tableName = "s_pass_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pass_info_data data = new s_pass_info_data();
            data.id = Int(reader, "id");
            return data;
        }
    }
}
