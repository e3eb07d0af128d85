/*
 * Turns rows of s_stronger_info into get-stronger guide entries. Each entry holds the level needed
 * to show it, its tab, its text numbers, an icon, and the function string of the screen it opens.
 * The shared s_static_table base supplies the instance and the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Entries of the get-stronger guide: texts, icon, required level and the screen opened.
    /// </summary>
    class s_stronger_info : s_static_table<s_stronger_info, s_stronger_info.s_stronger_info_data>
    {
        public class s_stronger_info_data : s_static_info_data
        {
            /// <summary>
            /// tab, tabName, title and description are numbers, not text. icon and function are
            /// kept as the raw strings of the row.
            /// </summary>
            public int requireLevel;
            public int tab;
            public int tabName;
            public int title;
            public int description;
            public string icon;
            public string function;
        }

        public s_stronger_info()
        {
            tableName = "s_stronger_info";
        }

        /// <summary>
        /// NULL cells read as 0 or an empty string. A blank requireLevel therefore gives 0, and a
        /// blank function gives an empty string rather than null.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_stronger_info_data data = new s_stronger_info_data();
            data.id = Int(reader, "id");
            data.requireLevel = Int(reader, "requireLevel");
            data.tab = Int(reader, "tab");
            data.tabName = Int(reader, "tabName");
            data.title = Int(reader, "title");
            data.description = Int(reader, "description");
            data.icon = Str(reader, "icon");
            data.function = Str(reader, "function");
            return data;
        }
    }
}
