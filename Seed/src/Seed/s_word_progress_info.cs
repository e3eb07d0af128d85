/*
 * Turns rows of s_word_progress_info into bonus records keyed by id, each naming a kind, a level
 * and one int bonus. The shared s_static_table base supplies the instance and the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Pet perseverance bonuses by kind and level.
    /// </summary>
    class s_word_progress_info : s_static_table<s_word_progress_info, s_word_progress_info.s_word_progress_info_data>
    {
        public class s_word_progress_info_data : s_static_info_data
        {
            public int type;
            public int level;
            /// <summary>
            /// properties is a single int here, unlike the string properties columns of other
            /// tables. A NULL cell gives 0.
            /// </summary>
            public int properties;
        }

        public s_word_progress_info()
        {
            tableName = "s_word_progress_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_word_progress_info_data data = new s_word_progress_info_data();
            data.id = Int(reader, "id");
            data.type = Int(reader, "type");
            data.level = Int(reader, "level");
            data.properties = Int(reader, "properties");
            return data;
        }
    }
}
