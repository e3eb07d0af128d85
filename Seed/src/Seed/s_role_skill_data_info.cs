/*
 * Turns one row of the s_role_skill_data_info SQLite table into an s_role_skill_data_info_data
 * record in gen_item. The base class s_static_table supplies the single shared instance and the
 * static lookups by id, by query and by count.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Skills (and runes): icon and cost, energy and MP use, name and description; a career's
    /// own skills name their group on the skill screen (skillGroup from 1, 0 for none).
    /// </summary>
    class s_role_skill_data_info : s_static_table<s_role_skill_data_info, s_role_skill_data_info.s_role_skill_data_info_data>
    {
        public class s_role_skill_data_info_data : s_static_info_data
        {
            public string icon;
            public int costType;
            public int costValue;
            public int energyMax;
            public int energyInterval;
            public int durationMP;
            /// <summary>
            /// name and describe hold numbers, not text. Int turns a NULL cell in them into 0.
            /// </summary>
            public int name;
            public int describe;
            public int career;
            public int skillGroup;
        }

        public s_role_skill_data_info()
        {
            tableName = "s_role_skill_data_info";
        }

        /// <summary>
        /// Each column is read by its exact name, so a renamed column must be renamed in the string
        /// here too. A NULL cell gives 0 for the numbers and an empty string for icon, so a blank
        /// skillGroup reads as 0, the same value that means no group.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_role_skill_data_info_data data = new s_role_skill_data_info_data();
            data.id = Int(reader, "id");
            data.icon = Str(reader, "icon");
            data.costType = Int(reader, "costType");
            data.costValue = Int(reader, "costValue");
            data.energyMax = Int(reader, "energyMax");
            data.energyInterval = Int(reader, "energyInterval");
            data.durationMP = Int(reader, "durationMP");
            data.name = Int(reader, "name");
            data.describe = Int(reader, "describe");
            data.career = Int(reader, "career");
            data.skillGroup = Int(reader, "skillGroup");
            return data;
        }
    }
}
