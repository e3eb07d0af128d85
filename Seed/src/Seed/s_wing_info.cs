using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Wings, one row a level in order of the ids: the model shown, name, stage, the level needed,
    /// the gold an upgrade to this row costs and the properties (comma lists).
    /// </summary>
    class s_wing_info : s_static_table<s_wing_info, s_wing_info.s_wing_info_data>
    {
        public class s_wing_info_data : s_static_info_data
        {
            public int model_id;
            public int name;
            public int stage;
            public int requireLevel;
            public int costCoin;
            public string properties;
            public string propertiesValue;
        }

        public s_wing_info()
        {
            tableName = "s_wing_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_wing_info_data data = new s_wing_info_data();
            data.id = Int(reader, "id");
            data.model_id = Int(reader, "model_id");
            data.name = Int(reader, "name");
            data.stage = Int(reader, "stage");
            data.requireLevel = Int(reader, "requireLevel");
            data.costCoin = Int(reader, "costCoin");
            data.properties = Str(reader, "properties");
            data.propertiesValue = Str(reader, "propertiesValue");
            return data;
        }
    }
}
