/*
 * Maps rows of the s_menu_info table to one record per row. The constructor sets tableName.
 * gen_item copies function, icon and special_name as strings, and area, name, hint_type,
 * battle_display, isAlwayShow and animation as integers, all taken from the reader's current row.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Main-screen menu entries: area, name, icon, function and display flags.
    /// </summary>
    class s_menu_info : s_static_table<s_menu_info, s_menu_info.s_menu_info_data>
    {
        public class s_menu_info_data : s_static_info_data
        {
            public string function;
            public int area;
            public int name;
            public string icon;
            public string special_name;
            /// <summary>
            /// hint_type, battle_display, isAlwayShow and animation are plain ints. gen_item
            /// applies no range check, so any stored value reaches the record unchanged.
            /// </summary>
            public int hint_type;
            public int battle_display;
            public int isAlwayShow;
            public int animation;
        }

        public s_menu_info()
        {
            tableName = "s_menu_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_menu_info_data data = new s_menu_info_data();
            data.id = Int(reader, "id");
            data.function = Str(reader, "function");
            data.area = Int(reader, "area");
            data.name = Int(reader, "name");
            data.icon = Str(reader, "icon");
            data.special_name = Str(reader, "special_name");
            data.hint_type = Int(reader, "hint_type");
            data.battle_display = Int(reader, "battle_display");
            data.isAlwayShow = Int(reader, "isAlwayShow");
            data.animation = Int(reader, "animation");
            return data;
        }
    }
}
