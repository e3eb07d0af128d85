/*
 * Turns rows of the s_resource_fuben_info table into typed records. The constructor names the
 * table, and gen_item copies one reader row into a new s_resource_fuben_info_data by column name.
 * dataMap hands back the base map's rows cast to that type.
 */
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Resource dungeons: the maps of each (comma separated), its texts, open level and drop.
    /// </summary>
    class s_resource_fuben_info : s_static_table<s_resource_fuben_info, s_resource_fuben_info.s_resource_fuben_info_data>
    {
        public class s_resource_fuben_info_data : s_static_info_data
        {
            public string pvemap;
            public int name;
            public string icon;
            public int description;
            public int level;
            public int dropItem;
        }

        public s_resource_fuben_info()
        {
            tableName = "s_resource_fuben_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_resource_fuben_info_data data = new s_resource_fuben_info_data();
            data.id = Int(reader, "id");
            data.pvemap = Str(reader, "pvemap");
            data.name = Int(reader, "name");
            data.icon = Str(reader, "icon");
            data.description = Int(reader, "description");
            data.level = Int(reader, "level");
            data.dropItem = Int(reader, "dropItem");
            return data;
        }

        // The rows loaded so far, typed (a copy of the base map).
        public new Dictionary<int, s_resource_fuben_info_data> dataMap
        {
            // Each read rebuilds the whole dictionary, so read it once before a loop. Changes to
            // the returned dictionary never reach the base map.
            get { return base.dataMap.ToDictionary(kv => kv.Key, kv => (s_resource_fuben_info_data)kv.Value); }
        }
    }
}
