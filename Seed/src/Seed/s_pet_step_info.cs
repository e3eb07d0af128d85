/*
 * Maps each row of the s_pet_step_info table to integer stepNum and costItemNum values.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Pet step costs.
    /// </summary>
    class s_pet_step_info : s_static_table<s_pet_step_info, s_pet_step_info.s_pet_step_info_data>
    {
        public class s_pet_step_info_data : s_static_info_data
        {
            public int stepNum;
            public int costItemNum;
        }

        public s_pet_step_info()
        {
            tableName = "s_pet_step_info";
        }

        /// <summary>
        /// Copies three integer columns from the current reader row into a new record.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_pet_step_info_data data = new s_pet_step_info_data();
            data.id = Int(reader, "id");
            data.stepNum = Int(reader, "stepNum");
            data.costItemNum = Int(reader, "costItemNum");
            return data;
        }
    }
}
