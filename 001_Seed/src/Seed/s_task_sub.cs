using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Task steps.
    /// </summary>
    class s_task_sub : s_static_table<s_task_sub, s_task_sub.s_task_sub_data>
    {
        public class s_task_sub_data : s_static_info_data
        {
        }

        public s_task_sub()
        {
            tableName = "s_task_sub";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_task_sub_data data = new s_task_sub_data();
            data.id = Int(reader, "id");
            return data;
        }

        public class Detail
        {
            // When a step's talk is shown on leaving a map.
            public enum OutTalkType
            {
                FinishRound = 1
            }
        }
    }
}
