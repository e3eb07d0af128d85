using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Scenes: the scene name loaded for a scene id, and a town's name, level and icon.
    /// </summary>
    class s_scene_list : s_static_table<s_scene_list, s_scene_list.s_scene_list_data>
    {
        public class s_scene_list_data : s_static_info_data
        {
            public string scene;
            public int name;
            public int level;
            public string icon;
        }

        public s_scene_list()
        {
            tableName = "s_scene_list";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_scene_list_data data = new s_scene_list_data();
            data.id = Int(reader, "id");
            data.scene = Str(reader, "scene");
            data.name = Int(reader, "name");
            data.level = Int(reader, "level");
            data.icon = Str(reader, "icon");
            return data;
        }
    }
}
