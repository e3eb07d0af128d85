/*
 * Draws the task screen from TaskMgr's three lists (main, accepted branch and not accepted branch)
 * and keeps one selected task whose details fill the rest of the view. Each list's click event
 * carries the row index, which Select turns into a task of the matching list. Refresh keeps the
 * selection by task id and falls back to the first available task. Ok hands the selection to
 * TaskMgr.GoTask and Cancel sends MsgTask.SendCancelTask for it. Instance is set only while the
 * events are registered.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The task screen (the Task view): accepted main and branch tasks and the branch tasks that
    /// may be accepted, with the chosen task's text, steps and rewards. Ok accepts, goes on or
    /// submits the task; Cancel gives up an accepted branch task.
    /// </summary>
    class TaskFrame : GUIFrame
    {
        public static TaskFrame Instance = null;

        /// <summary>
        /// The task whose details are shown; null when all three lists are empty.
        /// </summary>
        private TaskInfo selected = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TaskFrame>("Task");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Task");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Task_Ok", Task_Ok);
            App.game.guiMgr.RegisterEvent("Task_Cancel", Task_Cancel);
            App.game.guiMgr.RegisterEvent("Task_ClickMain", Task_ClickMain);
            App.game.guiMgr.RegisterEvent("Task_ClickAcceptBranch", Task_ClickAcceptBranch);
            App.game.guiMgr.RegisterEvent("Task_ClickBranch", Task_ClickBranch);
            App.game.guiMgr.RegisterCloseEvent("Task", Task_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Task_Ok");
            App.game.guiMgr.UnRegisterEvent("Task_Cancel");
            App.game.guiMgr.UnRegisterEvent("Task_ClickMain");
            App.game.guiMgr.UnRegisterEvent("Task_ClickAcceptBranch");
            App.game.guiMgr.UnRegisterEvent("Task_ClickBranch");
            App.game.guiMgr.UnRegisterCloseEvent("Task");
        }

        public override void Start()
        {
            base.Start();
            // Click event names are set before the first Refresh so the rows send them.
            Task.Instance.AcceptMainTasks.ClickItemEvent = "Task_ClickMain";
            Task.Instance.AcceptBranchTasks.ClickItemEvent = "Task_ClickAcceptBranch";
            Task.Instance.BranchTasks.ClickItemEvent = "Task_ClickBranch";
            Refresh();
        }

        /// <summary>
        /// Fills the three lists again and shows the chosen task, or the first one when it is gone.
        /// </summary>
        public void Refresh()
        {
            TaskMgr mgr = TaskMgr.Instance;
            FillList(Task.Instance.AcceptMainTasks, mgr.mainTasks);
            FillList(Task.Instance.AcceptBranchTasks, mgr.acceptBranchTasks);
            FillList(Task.Instance.BranchTasks, mgr.noAcceptBranchTasks);
            // A selection whose id TaskMgr no longer knows is replaced by the first main task,
            // then the first accepted branch task, then the first not accepted one, or else null.
            if (selected == null || mgr.GetTask(selected.TaskId) == null)
            {
                selected = mgr.mainTasks.Count > 0 ? mgr.mainTasks[0]
                    : mgr.acceptBranchTasks.Count > 0 ? mgr.acceptBranchTasks[0]
                    : mgr.noAcceptBranchTasks.Count > 0 ? mgr.noAcceptBranchTasks[0] : null;
            }
            else
            {
                // Fetched again by id so the details show the state and conditions TaskMgr now
                // holds.
                selected = mgr.GetTask(selected.TaskId);
            }
            ShowTask();
        }

        private void FillList(TasksControl control, List<TaskInfo> tasks)
        {
            control.CreateTaskItems(tasks.Count);
            for (int i = 0; i < tasks.Count; i++)
            {
                // The row's name is its index, sent back as msg by the list's click event.
                control.GetTaskItem(i).name = i.ToString();
                control.GetTaskItem(i).Name.text = App.game.multiLangMgr.GetText(s_task_info.GetDataById(tasks[i].TaskId).name);
            }
        }

        private void ShowTask()
        {
            Task view = Task.Instance;
            view.NoDailyTaskObj.SetActive(selected == null);
            view.AwardObj.SetActive(selected != null);
            view.OkBtnObj.SetActive(selected != null);
            // Cancel shows only for branch tasks that are not ACTIVE; ACTIVE is the state whose Ok
            // label reads accept.
            view.CancelBtnObj.SetActive(selected != null && selected.Type == TaskInfo.TaskType.SUB && selected.state != TaskInfo.TaskState.ACTIVE);
            // With nothing selected, the texts and reward items are cleared.
            if (selected == null)
            {
                view.Desclabel.text = string.Empty;
                view.Process1label.text = string.Empty;
                view.Process2label.text = string.Empty;
                view.ClearItems();
                return;
            }
            s_task_info.s_task_info_data data = s_task_info.GetDataById(selected.TaskId);
            view.Desclabel.text = App.game.multiLangMgr.GetText(data.describe);
            // The first line is the first condition, or the step text when there is none. The
            // second line is the second condition or stays empty, so conditions after the second
            // are not shown.
            view.Process1label.text = selected.conditions.Count > 0 ? TaskMgr.Instance.ConditionText(selected.conditions[0]) : TaskMgr.Instance.StepText(selected);
            view.Process2label.text = selected.conditions.Count > 1 ? TaskMgr.Instance.ConditionText(selected.conditions[1]) : string.Empty;
            switch (selected.state)
            {
                case TaskInfo.TaskState.ACTIVE: view.OkBtnlabel.text = App.game.multiLangMgr.GetText("task_btn_accept"); break;
                case TaskInfo.TaskState.COMPLETE: view.OkBtnlabel.text = App.game.multiLangMgr.GetText("task_btn_submit"); break;
                default: view.OkBtnlabel.text = App.game.multiLangMgr.GetText("task_btn_go"); break;
            }
            view.CancelBtnlabel.text = App.game.multiLangMgr.GetText("task_btn_cancel");

            view.Explabel.text = data.rewardExp.ToString();
            view.Moneylabel.text = data.rewardGold.ToString();
            // Honor and diamond rows hide when their reward is 0, but their labels are still
            // written.
            view.HonorObj.SetActive(data.rewardEssence > 0);
            view.Honorlabel.text = data.rewardEssence.ToString();
            view.CoinObj.SetActive(data.rewardBuleDiamond > 0);
            view.Coinlabel.text = data.rewardBuleDiamond.ToString();
            // Each entry is an item id at [0] and a count at [1].
            List<int[]> items = TaskMgr.GetRewardItems(data.rewardItem);
            view.CreateAwardItems(items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                view.GetAwardItem(i).SetIcon(s_item_info.GetDataById(items[i][0]).icon);
                view.GetAwardItem(i).SetNum(items[i][1]);
                view.GetAwardItem(i).SetQuality(s_item_info.GetDataById(items[i][0]).quality);
                view.GetAwardItem(i).name.text = App.game.multiLangMgr.GetText(s_item_info.GetDataById(items[i][0]).name);
            }
        }

        private void Select(List<TaskInfo> tasks, string msg)
        {
            int index = int.Parse(msg);
            // An index past the list's end is ignored and the selection stays.
            if (index < tasks.Count)
            {
                selected = tasks[index];
                ShowTask();
            }
        }

        private void Task_ClickMain(string msg)
        {
            Select(TaskMgr.Instance.mainTasks, msg);
        }

        private void Task_ClickAcceptBranch(string msg)
        {
            Select(TaskMgr.Instance.acceptBranchTasks, msg);
        }

        private void Task_ClickBranch(string msg)
        {
            Select(TaskMgr.Instance.noAcceptBranchTasks, msg);
        }

        private void Task_Ok(string msg)
        {
            if (selected != null)
            {
                // GoTask gets the selected task whatever its state; only the button label differs
                // by state.
                TaskMgr.Instance.GoTask(selected);
            }
        }

        private void Task_Cancel(string msg)
        {
            if (selected != null)
            {
                // Sent without a state check; the button's visibility in ShowTask is what limits
                // it.
                MsgTask.SendCancelTask(selected.TaskId);
            }
        }

        private void Task_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("Task");
            UnRegister();
        }
    }
}
