using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Tasks: rewards.
    /// </summary>
    class s_task_info : s_static_table<s_task_info, s_task_info.s_task_info_data>
    {
        public class s_task_info_data : s_static_info_data
        {
            public int rewardExp;
            public int rewardGold;
            public int rewardEssence;
            public int rewardBuleDiamond;
            public string rewardItem;
        }

        public s_task_info()
        {
            tableName = "s_task_info";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_task_info_data data = new s_task_info_data();
            data.id = Int(reader, "id");
            data.rewardExp = Int(reader, "rewardExp");
            data.rewardGold = Int(reader, "rewardGold");
            data.rewardEssence = Int(reader, "rewardEssence");
            data.rewardBuleDiamond = Int(reader, "rewardBuleDiamond");
            data.rewardItem = Str(reader, "rewardItem");
            return data;
        }
    }
}
