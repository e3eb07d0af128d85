namespace Seed
{
    /// <summary>
    /// One condition of a task: its type, X in Num1 and Y in Num2 (for talk and dungeon steps
    /// Num2 counts what is done).
    /// </summary>
    class TaskCondition
    {
        public enum TaskConditionType
        {
            TASK_CONDITION_TALK_X_NPC = 1,
            TASK_CONDITION_PASS_X_MAP = 2,
            TASK_CONDITION_LEVEL_X = 3,
            TASK_CONDITION_HAVE_X_ITEM_Y_NUM = 4,
        }

        public TaskConditionType Id;
        public int Num1;
        public int Num2;
    }
}
