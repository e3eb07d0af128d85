using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// The game's texts: each row has a numeric id, an optional key name and the text.
    /// </summary>
    class s_multi_language : s_static_table<s_multi_language, s_multi_language.s_multi_language_data>
    {
        public class s_multi_language_data : s_static_info_data
        {
            public string key;
            public string text;
        }

        public s_multi_language()
        {
            tableName = "s_multi_language";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_multi_language_data data = new s_multi_language_data();
            data.id = Int(reader, "id");
            data.key = Str(reader, "key");
            data.text = Str(reader, "text");
            return data;
        }
    }
}
