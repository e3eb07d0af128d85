/*
 * Turns each row of s_task_info into a task record. The record holds the reward amounts and item
 * string, the text numbers, the icon, the NPC and talk string for accepting and for submitting,
 * the star count and the stamina cost. The shared s_static_table base supplies the instance and
 * the lookups by id or query.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Tasks: texts, the NPCs and talks of accepting and submitting, rewards.
    /// </summary>
    class s_task_info : s_static_table<s_task_info, s_task_info.s_task_info_data>
    {
        public class s_task_info_data : s_static_info_data
        {
            public int rewardExp;
            public int rewardGold;
            public int rewardEssence;
            /// <summary>
            /// The column read into this field is spelled rewardBuleDiamond in gen_item. The field
            /// may be renamed, but that string must match the table's column.
            /// </summary>
            public int rewardBuleDiamond;
            /// <summary>
            /// rewardItem, acceptTalk and submitTalk stay as the raw strings of the row; nothing
            /// here parses them.
            /// </summary>
            public string rewardItem;
            public int name;
            public int describe;
            public string icon;
            public int acceptNpc;
            public string acceptTalk;
            public int submitNpc;
            public string submitTalk;
            public int star;
            public int costStamina;
        }

        public s_task_info()
        {
            tableName = "s_task_info";
        }

        /// <summary>
        /// Every reward or cost column with a NULL cell reads as 0. For example, a task row with no
        /// gold filled in gets rewardGold 0 and costStamina 0 when stamina is also blank.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_task_info_data data = new s_task_info_data();
            data.id = Int(reader, "id");
            data.rewardExp = Int(reader, "rewardExp");
            data.rewardGold = Int(reader, "rewardGold");
            data.rewardEssence = Int(reader, "rewardEssence");
            data.rewardBuleDiamond = Int(reader, "rewardBuleDiamond");
            data.rewardItem = Str(reader, "rewardItem");
            data.name = Int(reader, "name");
            data.describe = Int(reader, "describe");
            data.icon = Str(reader, "icon");
            data.acceptNpc = Int(reader, "acceptNpc");
            data.acceptTalk = Str(reader, "acceptTalk");
            data.submitNpc = Int(reader, "submitNpc");
            data.submitTalk = Str(reader, "submitTalk");
            data.star = Int(reader, "star");
            data.costStamina = Int(reader, "costStamina");
            return data;
        }
    }
}
