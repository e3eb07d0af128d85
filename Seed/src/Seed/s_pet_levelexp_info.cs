/*
 * Turns rows of the s_pet_levelexp_info table into records of stepNum, costNum and exp.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Pet level costs by step.
    /// </summary>
    class s_pet_levelexp_info : s_static_table<s_pet_levelexp_info, s_pet_levelexp_info.s_pet_levelexp_info_data>
    {
        public class s_pet_levelexp_info_data : s_static_info_data
        {
            public int stepNum;
            /// <summary>
            /// costNum is read with Str and kept as text, unlike the integers stepNum and exp, so
            /// any arithmetic on it needs parsing first.
            /// </summary>
            public string costNum;
            public int exp;
        }

        public s_pet_levelexp_info()
        {
            tableName = "s_pet_levelexp_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pet_levelexp_info_data data = new s_pet_levelexp_info_data();
            data.id = Int(reader, "id");
            data.stepNum = Int(reader, "stepNum");
            data.costNum = Str(reader, "costNum");
            data.exp = Int(reader, "exp");
            return data;
        }
    }
}
