/*
 * Maps each row of the s_jingling_info table to an id and an integer name column.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Spirits: name text.
    /// </summary>
    class s_jingling_info : s_static_table<s_jingling_info, s_jingling_info.s_jingling_info_data>
    {
        public class s_jingling_info_data : s_static_info_data
        {
            public int name;
        }

        public s_jingling_info()
        {
            tableName = "s_jingling_info";
        }

        /// <summary>
        /// Reads only id and name, so gen_item ignores any other columns in the table.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_jingling_info_data data = new s_jingling_info_data();
            data.id = Int(reader, "id");
            data.name = Int(reader, "name");
            return data;
        }
    }
}
