/*
 * Maps rows of the s_multi_facework_info table to records of id and describe_id, both read as
 * integers.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Chat emotions: text id.
    /// </summary>
    class s_multi_facework_info : s_static_table<s_multi_facework_info, s_multi_facework_info.s_multi_facework_info_data>
    {
        public class s_multi_facework_info_data : s_static_info_data
        {
            public int describe_id;
        }

        public s_multi_facework_info()
        {
            tableName = "s_multi_facework_info";
        }

        /// <summary>
        /// Builds one record from the reader's current row and never calls Read, so advancing the
        /// reader is up to the caller.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_multi_facework_info_data data = new s_multi_facework_info_data();
            data.id = Int(reader, "id");
            data.describe_id = Int(reader, "describe_id");
            return data;
        }
    }
}
