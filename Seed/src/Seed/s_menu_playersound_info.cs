/*
 * Maps rows of the s_menu_playersound_info table: each row gives an id, four string columns houzi,
 * yaohu, yutu and kuangniu, and an integer jilv.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Sounds of an action, one per career, and the chance to play one.
    /// </summary>
    class s_menu_playersound_info : s_static_table<s_menu_playersound_info, s_menu_playersound_info.s_menu_playersound_info_data>
    {
        public class s_menu_playersound_info_data : s_static_info_data
        {
            /// <summary>
            /// Each column becomes its own field, so picking one of the four strings is left to
            /// code that uses the record.
            /// </summary>
            public string houzi;
            public string yaohu;
            public string yutu;
            public string kuangniu;
            public int jilv;
        }

        public s_menu_playersound_info()
        {
            tableName = "s_menu_playersound_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_menu_playersound_info_data data = new s_menu_playersound_info_data();
            data.id = Int(reader, "id");
            data.houzi = Str(reader, "houzi");
            data.yaohu = Str(reader, "yaohu");
            data.yutu = Str(reader, "yutu");
            data.kuangniu = Str(reader, "kuangniu");
            // jilv is copied as an int, and no scaling is applied to it here.
            data.jilv = Int(reader, "jilv");
            return data;
        }
    }
}
