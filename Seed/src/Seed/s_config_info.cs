/*
 * Loads the "s_config_info" table of named settings, where each row's type and number are kept as
 * text. GetDataByQuery wraps the base _GetDataByQuery: it takes values of any type, turns them
 * into strings, and casts the rows that come back to s_config_info_data.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Named settings; each value is kept as text in number.
    /// </summary>
    class s_config_info : s_static_table<s_config_info, s_config_info.s_config_info_data>
    {
        public class s_config_info_data : s_static_info_data
        {
            public string name;
            public string type;
            public string number;
        }

        public s_config_info()
        {
            tableName = "s_config_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_config_info_data data = new s_config_info_data();
            data.id = Int(reader, "id");
            data.name = Str(reader, "name");
            data.type = Str(reader, "type");
            data.number = Str(reader, "number");
            return data;
        }

        // Values of any kind, queried as their text.
        public static List<s_config_info_data> GetDataByQuery(string[] col, string[] op, object[] value)
        {
            // Each value goes through Convert.ToString, so 5 becomes "5", before the query runs.
            // Each returned row is then cast back to this table's row type. A null value array
            // makes Array.ConvertAll throw ArgumentNullException.
            return getInstance()._GetDataByQuery(col, op, Array.ConvertAll(value, Convert.ToString)).ConvertAll(row => (s_config_info_data)row);
        }
    }
}
