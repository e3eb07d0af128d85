/*
 * Turns rows of s_task_dialogue_info into talk lines, each with the NPC icon name, the number of
 * the line's text and a sound name. The shared s_static_table base supplies the instance and the
 * lookups.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Task talk lines: text, NPC icon and sound.
    /// </summary>
    class s_task_dialogue_info : s_static_table<s_task_dialogue_info, s_task_dialogue_info.s_task_dialogue_info_data>
    {
        public class s_task_dialogue_info_data : s_static_info_data
        {
            public string npcIcon;
            /// <summary>
            /// dialogueId is a number, not the spoken text.
            /// </summary>
            public int dialogueId;
            public string sound;
        }

        public s_task_dialogue_info()
        {
            tableName = "s_task_dialogue_info";
        }

        /// <summary>
        /// A NULL npcIcon or sound reads as an empty string, and a NULL dialogueId reads as 0.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_task_dialogue_info_data data = new s_task_dialogue_info_data();
            data.id = Int(reader, "id");
            data.npcIcon = Str(reader, "npcIcon");
            data.dialogueId = Int(reader, "dialogueId");
            data.sound = Str(reader, "sound");
            return data;
        }
    }
}
