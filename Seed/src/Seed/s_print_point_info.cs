/*
 * Turns rows of the s_print_point_info table into records holding two string columns, type and
 * condition.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Log points: event kinds and their conditions.
    /// </summary>
    class s_print_point_info : s_static_table<s_print_point_info, s_print_point_info.s_print_point_info_data>
    {
        public class s_print_point_info_data : s_static_info_data
        {
            public string type;
            /// <summary>
            /// condition is kept as raw text, and gen_item neither parses nor validates it.
            /// </summary>
            public string condition;
        }

        public s_print_point_info()
        {
            tableName = "s_print_point_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_print_point_info_data data = new s_print_point_info_data();
            data.id = Int(reader, "id");
            data.type = Str(reader, "type");
            data.condition = Str(reader, "condition");
            return data;
        }
    }
}
