using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Skills: icon and cost, energy and MP use.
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
        }

        public s_role_skill_data_info()
        {
            tableName = "s_role_skill_data_info";
        }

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
            return data;
        }
    }
}
