/*
 * Fills the daily task rows from TaskMgr.Instance.dailyTasks and answers their go and claim
 * buttons. Each row's name is its index, which comes back as the event message and picks the task
 * from dailyTasks again. That list must therefore keep the order of the last refresh. Instance is
 * set only while the events are registered.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The daily task panel (the DailyTask view) under the task tab bar: each task with its step,
    /// rewards and a go or claim button.
    /// </summary>
    class TaskDailyFrame : GUIFrame
    {
        public static TaskDailyFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TaskDailyFrame>("DailyTask");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("DailyTask", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("DailyTask_Go", DailyTask_Go);
            App.game.guiMgr.RegisterEvent("DailyTask_GetAward", DailyTask_GetAward);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("DailyTask_Go");
            App.game.guiMgr.UnRegisterEvent("DailyTask_GetAward");
        }

        public override void Start()
        {
            base.Start();
            // The rows' buttons are cloned from the template, so they carry its event names.
            TaskDailyItem template = DailyTask.Instance.DailyTasks.taskItem.GetComponent<TaskDailyItem>();
            template.GoTask.GetComponent<NGUIButtonEvent>().EventName = "DailyTask_Go";
            template.GetAward.GetComponent<NGUIButtonEvent>().EventName = "DailyTask_GetAward";
        }

        public void DailyTask_Close()
        {
            App.game.guiMgr.CloseFrame("DailyTask");
            UnRegister();
        }

        public void RefreshDailyFrame()
        {
            List<TaskInfo> tasks = TaskMgr.Instance.dailyTasks;
            TasksDailyControl control = DailyTask.Instance.DailyTasks;
            // Makes the row count match the task count before rows are read by index.
            control.CreateTaskItems(tasks.Count);
            for (int i = 0; i < tasks.Count; i++)
            {
                s_task_info.s_task_info_data data = s_task_info.GetDataById(tasks[i].TaskId);
                TaskDailyItem item = control.GetTaskDailyItem(i);
                // The row's name is the index that the row's buttons send as msg.
                item.name = i.ToString();
                item.TaskName.text = App.game.multiLangMgr.GetText(data.name);
                item.TaskIcon.spriteName = data.icon;
                // A daily task has no NPC to report to: once done it shows what it asked.
                item.Describe.text = tasks[i].state == TaskInfo.TaskState.ACCEPT ? TaskMgr.Instance.StepText(tasks[i]) : App.game.multiLangMgr.GetText(data.describe);
                // COMPLETE maps to submitable and FINISH to finlished; every other state, ACCEPT
                // included, maps to getable.
                switch (tasks[i].state)
                {
                    case TaskInfo.TaskState.COMPLETE: item.SetTaskState((int)TaskManager.TaskState_E.submitable); break;
                    case TaskInfo.TaskState.FINISH: item.SetTaskState((int)TaskManager.TaskState_E.finlished); break;
                    default: item.SetTaskState((int)TaskManager.TaskState_E.getable); break;
                }
                // Each entry holds an item id at [0] and a count at [1]: an item of quality 3 gets
                // the box3_bg frame, and a count of 5 reads x5.
                List<int[]> rewards = TaskMgr.GetRewardItems(data.rewardItem);
                item.CreateAwardItems(rewards.Count);
                for (int r = 0; r < rewards.Count; r++)
                {
                    s_item_info.s_item_info_data itemData = s_item_info.GetDataById(rewards[r][0]);
                    TaskDailyAwardItem award = item.GetTaskDailyAwardItem(r);
                    award.TaskIcon.SetTexture(itemData.icon);
                    award.TaskIconBg.spriteName = "box" + itemData.quality + "_bg";
                    award.TaskNum.text = "x" + rewards[r][1];
                }
            }
        }

        /// <summary>
        /// Going to a task closes the task screens first.
        /// </summary>
        private void DailyTask_Go(string msg)
        {
            TaskInfo info = TaskMgr.Instance.dailyTasks[int.Parse(msg)];
            if (TaskTapFrame.Instance != null)
            {
                TaskTapFrame.Instance.Release();
            }
            TaskMgr.Instance.GoTask(info);
        }

        private void DailyTask_GetAward(string msg)
        {
            // Sends the task id of the clicked row whatever its state.
            MsgTask.SendSubmitTask(TaskMgr.Instance.dailyTasks[int.Parse(msg)].TaskId);
        }
    }
}
