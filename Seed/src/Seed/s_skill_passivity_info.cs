/*
 * Turns rows of s_skill_passivity_info into records holding a passive skill's attribute list and
 * growth list. The shared s_static_table base supplies the instance and the lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Passive skills: attributes and their growth.
    /// </summary>
    class s_skill_passivity_info : s_static_table<s_skill_passivity_info, s_skill_passivity_info.s_skill_passivity_info_data>
    {
        public class s_skill_passivity_info_data : s_static_info_data
        {
            /// <summary>
            /// Both fields stay as the raw strings from the row. Nothing here splits or parses
            /// them, and a NULL cell becomes an empty string.
            /// </summary>
            public string propertiesId;
            public string propertiesUpId;
        }

        public s_skill_passivity_info()
        {
            tableName = "s_skill_passivity_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_skill_passivity_info_data data = new s_skill_passivity_info_data();
            data.id = Int(reader, "id");
            data.propertiesId = Str(reader, "propertiesId");
            data.propertiesUpId = Str(reader, "propertiesUpId");
            return data;
        }
    }
}
