using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// One task of the role as the server reports it: its kind, state and conditions (steps done
    /// in order).
    /// </summary>
    class TaskInfo
    {
        public enum TaskType
        {
            MAIN = 1,
            SUB = 2,
            DAILY = 3,
            Exp = 4,
        }

        public enum TaskState
        {
            ACTIVE = 1,     // may be accepted
            ACCEPT = 2,     // accepted, conditions not met yet
            COMPLETE = 3,   // conditions met, may be submitted
            FINISH = 4,     // submitted (daily tasks stay in the list)
        }

        public int TaskId;
        public TaskType Type;
        public TaskState state;
        public int submitTime;
        /// <summary>
        /// The first condition not met yet; equals conditions.Count once all are met.
        /// </summary>
        public int taskConditionIndex;
        public List<TaskCondition> conditions = new List<TaskCondition>();
    }
}
