using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Skill runes: the skill a rune gives.
    /// </summary>
    class s_skill_rune_info : s_static_table<s_skill_rune_info, s_skill_rune_info.s_skill_rune_info_data>
    {
        public class s_skill_rune_info_data : s_static_info_data
        {
            public int runeId;
            public int skillId;
        }

        public s_skill_rune_info()
        {
            tableName = "s_skill_rune_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_skill_rune_info_data data = new s_skill_rune_info_data();
            data.id = Int(reader, "id");
            data.runeId = Int(reader, "runeId");
            data.skillId = Int(reader, "skillId");
            return data;
        }
    }
}
