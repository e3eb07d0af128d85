/*
 * Turns rows of s_title_info into title records holding a kind, text fields, attribute strings and
 * a winning condition. It adds an overload that queries with a single condition. The shared
 * s_static_table base supplies the instance and the other lookups.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Titles: texts, kind, the rank or value that wins one, and attribute bonuses.
    /// </summary>
    class s_title_info : s_static_table<s_title_info, s_title_info.s_title_info_data>
    {
        public class s_title_info_data : s_static_info_data
        {
            public int type;
            /// <summary>
            /// describe2 is read as text, while describe3 is a number. properties and
            /// propertiesValue stay as unparsed strings.
            /// </summary>
            public string describe2;
            public int describe3;
            public string properties;
            public string propertiesValue;
            public int condition;
        }

        public s_title_info()
        {
            tableName = "s_title_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_title_info_data data = new s_title_info_data();
            data.id = Int(reader, "id");
            data.type = Int(reader, "type");
            data.describe2 = Str(reader, "describe2");
            data.describe3 = Int(reader, "describe3");
            data.properties = Str(reader, "properties");
            data.propertiesValue = Str(reader, "propertiesValue");
            data.condition = Int(reader, "condition");
            return data;
        }

        // One condition given as plain strings.
        public static List<s_title_info_data> GetDataByQuery(string col, string op, string value)
        {
            // Wraps each argument in a one-element array and calls the base array form. For
            // example, col "type", op op and value "2" become {"type"}, {op}, {"2"}. A call with
            // three plain strings binds here; a call with arrays binds to the base.
            return GetDataByQuery(new string[] { col }, new string[] { op }, new string[] { value });
        }
    }
}
