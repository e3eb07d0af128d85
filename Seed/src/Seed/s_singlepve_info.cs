/*
 * Turns rows of s_singlepve_info into chapter records, each with a numeric chapter name and a maps
 * string. The shared s_static_table base supplies the instance and the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Solo dungeon chapters: name and maps.
    /// </summary>
    class s_singlepve_info : s_static_table<s_singlepve_info, s_singlepve_info.s_singlepve_info_data>
    {
        public class s_singlepve_info_data : s_static_info_data
        {
            /// <summary>
            /// ChapterName is a number, not the chapter text. maps is kept exactly as the row's
            /// string and is not split here.
            /// </summary>
            public int ChapterName;
            public string maps;
        }

        public s_singlepve_info()
        {
            tableName = "s_singlepve_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_singlepve_info_data data = new s_singlepve_info_data();
            data.id = Int(reader, "id");
            data.ChapterName = Int(reader, "ChapterName");
            data.maps = Str(reader, "maps");
            return data;
        }
    }
}
