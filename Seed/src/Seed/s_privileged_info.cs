/*
 * Maps rows of the s_privileged_info table: each row yields buyid, time and text_top as integers
 * and text as a string.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Privilege cards: the product bought, duration and texts.
    /// </summary>
    class s_privileged_info : s_static_table<s_privileged_info, s_privileged_info.s_privileged_info_data>
    {
        public class s_privileged_info_data : s_static_info_data
        {
            public int buyid;
            public int time;
            /// <summary>
            /// text_top is numeric while text is a string, so each is read by a different helper.
            /// Swapping the two would mean changing the field types as well.
            /// </summary>
            public int text_top;
            public string text;
        }

        public s_privileged_info()
        {
            tableName = "s_privileged_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_privileged_info_data data = new s_privileged_info_data();
            data.id = Int(reader, "id");
            data.buyid = Int(reader, "buyid");
            data.time = Int(reader, "time");
            data.text_top = Int(reader, "text_top");
            data.text = Str(reader, "text");
            return data;
        }
    }
}
