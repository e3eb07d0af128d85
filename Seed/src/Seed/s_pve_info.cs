/*
 * Turns rows of the s_pve_info table into s_pve_info_data records. The constructor sets tableName.
 * gen_item copies seventeen columns from the current reader row: Int for limits, names, kind,
 * level, two text columns and stamina cost, and Str for scene, goals, star data, images and the
 * drop packet columns. Nothing is parsed or validated, so every string column reaches the record
 * as stored.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Dungeon maps: name, kind, level and stamina cost, scenes, goals and star conditions, drop packets.
    /// </summary>
    class s_pve_info : s_static_table<s_pve_info, s_pve_info.s_pve_info_data>
    {
        public class s_pve_info_data : s_static_info_data
        {
            public int numlimit;
            public int mapName;
            public int type;
            public int requiredLevel;
            public string scene;
            public string goal;
            public string goalcondition;
            /// <summary>
            /// text01 is a string while text02 and text03 are integers, so the three fields differ
            /// in type and are read by different helpers.
            /// </summary>
            public string text01;
            public int text02;
            public int text03;
            /// <summary>
            /// star_value and star_type are separate raw strings, and nothing here links their
            /// entries.
            /// </summary>
            public string star_value;
            public string star_type;
            public int costStamina;
            public string map_image;
            /// <summary>
            /// settlement_droppacketid and draw_droppacketid are read with Str despite their names,
            /// so they stay text in the record.
            /// </summary>
            public string settlement_droppacketid;
            public string draw_droppacketid;
            public string mapIcon;
        }

        public s_pve_info()
        {
            tableName = "s_pve_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pve_info_data data = new s_pve_info_data();
            data.id = Int(reader, "id");
            data.numlimit = Int(reader, "numlimit");
            data.mapName = Int(reader, "mapName");
            data.type = Int(reader, "type");
            data.requiredLevel = Int(reader, "requiredLevel");
            data.scene = Str(reader, "scene");
            data.goal = Str(reader, "goal");
            data.goalcondition = Str(reader, "goalcondition");
            data.text01 = Str(reader, "text01");
            data.text02 = Int(reader, "text02");
            data.text03 = Int(reader, "text03");
            data.star_value = Str(reader, "star_value");
            data.star_type = Str(reader, "star_type");
            data.costStamina = Int(reader, "costStamina");
            data.map_image = Str(reader, "map_image");
            data.settlement_droppacketid = Str(reader, "settlement_droppacketid");
            data.draw_droppacketid = Str(reader, "draw_droppacketid");
            data.mapIcon = Str(reader, "mapIcon");
            return data;
        }
    }
}
