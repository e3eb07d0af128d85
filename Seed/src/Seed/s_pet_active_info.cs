/*
 * Turns rows of the s_pet_active_info table into records of a string type, an integer stepNum and
 * an integer skillid.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Pet skills unlocked by skill kind and step.
    /// </summary>
    class s_pet_active_info : s_static_table<s_pet_active_info, s_pet_active_info.s_pet_active_info_data>
    {
        public class s_pet_active_info_data : s_static_info_data
        {
            /// <summary>
            /// type is a string, so any lookup by this field compares text, not numbers.
            /// </summary>
            public string type;
            public int stepNum;
            public int skillid;
        }

        public s_pet_active_info()
        {
            tableName = "s_pet_active_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pet_active_info_data data = new s_pet_active_info_data();
            data.id = Int(reader, "id");
            data.type = Str(reader, "type");
            // stepNum and skillid are read with Int, and each row links one step value to one
            // skill id.
            data.stepNum = Int(reader, "stepNum");
            data.skillid = Int(reader, "skillid");
            return data;
        }
    }
}
