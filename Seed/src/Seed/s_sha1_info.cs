/*
 * Reads rows of s_sha1_info, each an id with one sha1 text, through the shared s_static_table
 * base.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// The checksum of the static data.
    /// </summary>
    class s_sha1_info : s_static_table<s_sha1_info, s_sha1_info.s_sha1_info_data>
    {
        public class s_sha1_info_data : s_static_info_data
        {
            public string sha1;
        }

        public s_sha1_info()
        {
            tableName = "s_sha1_info";
        }

        /// <summary>
        /// A NULL sha1 cell yields an empty string, never null.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_sha1_info_data data = new s_sha1_info_data();
            data.id = Int(reader, "id");
            data.sha1 = Str(reader, "sha1");
            return data;
        }
    }
}
