/*
 * Turns rows of s_sociaty_right_info into one record per guild rank, holding the number of that
 * rank's title. The shared s_static_table base supplies the instance and the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Guild ranks: title text.
    /// </summary>
    class s_sociaty_right_info : s_static_table<s_sociaty_right_info, s_sociaty_right_info.s_sociaty_right_info_data>
    {
        public class s_sociaty_right_info_data : s_static_info_data
        {
            /// <summary>
            /// title1_id is a number, not the title text itself. A NULL cell gives 0.
            /// </summary>
            public int title1_id;
        }

        public s_sociaty_right_info()
        {
            tableName = "s_sociaty_right_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_sociaty_right_info_data data = new s_sociaty_right_info_data();
            data.id = Int(reader, "id");
            data.title1_id = Int(reader, "title1_id");
            return data;
        }
    }
}
