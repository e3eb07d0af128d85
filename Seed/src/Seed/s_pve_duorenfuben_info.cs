/*
 * Maps rows of the s_pve_duorenfuben_info table to one record per row. gen_item reads
 * zhangjie_name1, zhangjie_name2 and zhangjie_level as integers. It reads the six zhangjie_fuben_*
 * columns and zhangjie_jiangli as strings. The string columns are stored unsplit, so separating
 * the entries inside them is left to code that uses the record.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Team dungeon chapters: names, level and per-dungeon lists.
    /// </summary>
    class s_pve_duorenfuben_info : s_static_table<s_pve_duorenfuben_info, s_pve_duorenfuben_info.s_pve_duorenfuben_info_data>
    {
        public class s_pve_duorenfuben_info_data : s_static_info_data
        {
            public int zhangjie_name1;
            public int zhangjie_name2;
            public int zhangjie_level;
            /// <summary>
            /// The per-dungeon lists in these six strings are stored independently, and nothing
            /// here checks that they contain the same number of entries.
            /// </summary>
            public string zhangjie_fuben_id;
            public string zhangjie_fuben_tu;
            public string zhangjie_fuben_name;
            public string zhangjie_fuben_jianjie;
            public string zhangjie_fuben_jiangli;
            public string zhangjie_jiangli;
            public string zhangjie_fuben_duihua;
        }

        public s_pve_duorenfuben_info()
        {
            tableName = "s_pve_duorenfuben_info";
        }

        /// <summary>
        /// Column strings match the field names exactly, so renaming a field or its column string
        /// on one side only breaks that mapping.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pve_duorenfuben_info_data data = new s_pve_duorenfuben_info_data();
            data.id = Int(reader, "id");
            data.zhangjie_name1 = Int(reader, "zhangjie_name1");
            data.zhangjie_name2 = Int(reader, "zhangjie_name2");
            data.zhangjie_level = Int(reader, "zhangjie_level");
            data.zhangjie_fuben_id = Str(reader, "zhangjie_fuben_id");
            data.zhangjie_fuben_tu = Str(reader, "zhangjie_fuben_tu");
            data.zhangjie_fuben_name = Str(reader, "zhangjie_fuben_name");
            data.zhangjie_fuben_jianjie = Str(reader, "zhangjie_fuben_jianjie");
            data.zhangjie_fuben_jiangli = Str(reader, "zhangjie_fuben_jiangli");
            data.zhangjie_jiangli = Str(reader, "zhangjie_jiangli");
            data.zhangjie_fuben_duihua = Str(reader, "zhangjie_fuben_duihua");
            return data;
        }
    }
}
