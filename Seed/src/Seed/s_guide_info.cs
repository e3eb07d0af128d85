using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Novice guide steps.
    /// </summary>
    class s_guide_info : s_static_table<s_guide_info, s_guide_info.s_guide_info_data>
    {
        public class s_guide_info_data : s_static_info_data
        {
        }

        public s_guide_info()
        {
            tableName = "s_guide_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_guide_info_data data = new s_guide_info_data();
            data.id = Int(reader, "id");
            return data;
        }

        // The rows loaded so far, typed (a copy of the base map).
        public new Dictionary<int, s_guide_info_data> dataMap
        {
            get { return base.dataMap.ToDictionary(kv => kv.Key, kv => (s_guide_info_data)kv.Value); }
        }
    }
}
