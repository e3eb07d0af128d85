/*
 * Turns rows of s_skill_upgrade_info into cost records keyed by id, each naming a kind, a level,
 * and the gold and essence that level costs. The shared s_static_table base supplies the instance
 * and the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Skill upgrade costs by kind and level.
    /// </summary>
    class s_skill_upgrade_info : s_static_table<s_skill_upgrade_info, s_skill_upgrade_info.s_skill_upgrade_info_data>
    {
        /// <summary>
        /// type and level are ordinary columns, not the key. A row for a given kind and level is
        /// found through GetDataByQuery on these columns, or by its id.
        /// </summary>
        public class s_skill_upgrade_info_data : s_static_info_data
        {
            public int type;
            public int level;
            public int costGold;
            public int costEssence;
        }

        public s_skill_upgrade_info()
        {
            tableName = "s_skill_upgrade_info";
        }

        /// <summary>
        /// NULL cost cells read as 0, so a level with a blank costEssence costs no essence.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_skill_upgrade_info_data data = new s_skill_upgrade_info_data();
            data.id = Int(reader, "id");
            data.type = Int(reader, "type");
            data.level = Int(reader, "level");
            data.costGold = Int(reader, "costGold");
            data.costEssence = Int(reader, "costEssence");
            return data;
        }
    }
}
