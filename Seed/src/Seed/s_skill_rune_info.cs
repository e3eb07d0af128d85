using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Skill runes: the skill a rune belongs to, the item and count its activation costs and its
    /// odds in percent, raised by oddsAdd for each failed try.
    /// </summary>
    class s_skill_rune_info : s_static_table<s_skill_rune_info, s_skill_rune_info.s_skill_rune_info_data>
    {
        public class s_skill_rune_info_data : s_static_info_data
        {
            public int runeId;
            public int skillId;
            public int costItem;
            public int costNum;
            public int odds;
            public int oddsAdd;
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
            data.costItem = Int(reader, "costItem");
            data.costNum = Int(reader, "costNum");
            data.odds = Int(reader, "odds");
            data.oddsAdd = Int(reader, "oddsAdd");
            return data;
        }
    }
}
