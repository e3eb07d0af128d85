using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Task steps: the talk of an NPC step (npcId), or the talk shown in a dungeon's map
    /// (duplicateId, mapId) at the moment outTalkType names.
    /// </summary>
    class s_task_sub : s_static_table<s_task_sub, s_task_sub.s_task_sub_data>
    {
        public class s_task_sub_data : s_static_info_data
        {
            public int taskId;
            public int npcId;
            public int duplicateId;
            public int mapId;
            public int outTalkType;
            public string talk;
        }

        public s_task_sub()
        {
            tableName = "s_task_sub";
        }

        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_task_sub_data data = new s_task_sub_data();
            data.id = Int(reader, "id");
            data.taskId = Int(reader, "taskId");
            data.npcId = Int(reader, "npcId");
            data.duplicateId = Int(reader, "duplicateId");
            data.mapId = Int(reader, "mapId");
            data.outTalkType = Int(reader, "outTalkType");
            data.talk = Str(reader, "talk");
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
