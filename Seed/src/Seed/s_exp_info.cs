/*
 * Maps each row of the s_exp_info table to a record of its id and an integer exp value.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Experience needed per level.
    /// </summary>
    class s_exp_info : s_static_table<s_exp_info, s_exp_info.s_exp_info_data>
    {
        public class s_exp_info_data : s_static_info_data
        {
            public int exp;
        }

        public s_exp_info()
        {
            tableName = "s_exp_info";
        }

        /// <summary>
        /// The result is typed as the base s_static_info_data, so callers cast it to
        /// s_exp_info_data to reach exp.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_exp_info_data data = new s_exp_info_data();
            data.id = Int(reader, "id");
            data.exp = Int(reader, "exp");
            return data;
        }
    }
}
