/// <summary>
/// The states a task row of the daily and experience lists shows.
/// </summary>
public class TaskManager
{
    public enum TaskState_E
    {
        getable = 1,
        submitable = 2,
        finlished = 3,
    }
}
