using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Weapon expression steps by career.
    /// </summary>
    class s_expression_info : s_static_table<s_expression_info, s_expression_info.s_expression_info_data>
    {
        public class s_expression_info_data : s_static_info_data
        {
            public int requireCareer;
            public int stepNum;
        }

        public s_expression_info()
        {
            tableName = "s_expression_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_expression_info_data data = new s_expression_info_data();
            data.id = Int(reader, "id");
            data.requireCareer = Int(reader, "requireCareer");
            data.stepNum = Int(reader, "stepNum");
            return data;
        }
    }
}
