using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Wings: the model shown.
    /// </summary>
    class s_wing_info : s_static_table<s_wing_info, s_wing_info.s_wing_info_data>
    {
        public class s_wing_info_data : s_static_info_data
        {
            public int model_id;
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
            return data;
        }
    }
}
