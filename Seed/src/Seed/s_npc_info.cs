/*
 * Turns rows of the s_npc_info table into records with model as a string and name, level and
 * bornEffectTime as integers.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Monsters and NPCs: name, level and spawn effect delay (ms).
    /// </summary>
    class s_npc_info : s_static_table<s_npc_info, s_npc_info.s_npc_info_data>
    {
        public class s_npc_info_data : s_static_info_data
        {
            public string model;
            public int name;
            public int level;
            /// <summary>
            /// bornEffectTime is copied as stored, and this class does not convert it to any other
            /// unit.
            /// </summary>
            public int bornEffectTime;
        }

        public s_npc_info()
        {
            tableName = "s_npc_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_npc_info_data data = new s_npc_info_data();
            data.id = Int(reader, "id");
            data.model = Str(reader, "model");
            data.name = Int(reader, "name");
            data.level = Int(reader, "level");
            data.bornEffectTime = Int(reader, "bornEffectTime");
            return data;
        }
    }
}
