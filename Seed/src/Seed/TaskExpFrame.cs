/*
 * Runs the experience task screen. RefreshExpFrame draws the counts, the refresh countdown and one
 * row per task. Update ticks RemainTime down once per second and asks the server for a new list
 * when it reaches zero. Rows are read through Tasks(), which joins expTasks and activeExpTasks
 * into a new list on every call; accept, go, award and cancel find their task by its position in
 * that list. Cancel and paid refresh open a small panel first, and their Ok handlers close it
 * before sending. ReceiveCount, RemainTime and RefreshCount are not filled here and must be set
 * before RefreshExpFrame.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The experience task screen (the ExpTask view): the tasks accepted and offered today, how
    /// many were accepted of the day's limit, and the countdown to the next list. A cancel and a
    /// paid refresh ask first in their own panels (ExpTaskCancle, ExpTaskRefresh).
    /// </summary>
    class TaskExpFrame : GUIFrame
    {
        public static TaskExpFrame Instance = null;

        /// <summary>
        /// Tasks accepted today; compared with the exp_task_daily_times limit to enable the row
        /// buttons.
        /// </summary>
        public int ReceiveCount;
        /// <summary>
        /// Seconds until the server gives a new list.
        /// </summary>
        public int RemainTime;
        /// <summary>
        /// Free refreshes left today.
        /// </summary>
        public int RefreshCount;
        /// <summary>
        /// Time gathered towards the next second of the countdown.
        /// </summary>
        public float NeedRefreshTime;

        /// <summary>
        /// Task id held between the cancel click and its confirmation.
        /// </summary>
        private int cancelTaskId;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TaskExpFrame>("ExpTask");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ExpTask");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ExpTask_Accept", ExpTask_Accept);
            App.game.guiMgr.RegisterEvent("ExpTask_Cancle", ExpTask_Cancle);
            App.game.guiMgr.RegisterEvent("ExpTask_Go", ExpTask_Go);
            App.game.guiMgr.RegisterEvent("ExpTask_Award", ExpTask_Award);
            App.game.guiMgr.RegisterEvent("ExpTask_Refresh", ExpTask_Refresh);
            App.game.guiMgr.RegisterEvent("ExpTaskCancle_Ok", ExpTaskCancle_Ok);
            App.game.guiMgr.RegisterEvent("ExpTaskRefresh_Ok", ExpTaskRefresh_Ok);
            App.game.guiMgr.RegisterCloseEvent("ExpTask", ExpTask_Close);
            App.game.guiMgr.RegisterCloseEvent("ExpTaskCancle", ClosePanel);
            App.game.guiMgr.RegisterCloseEvent("ExpTaskRefresh", ClosePanel);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ExpTask_Accept");
            App.game.guiMgr.UnRegisterEvent("ExpTask_Cancle");
            App.game.guiMgr.UnRegisterEvent("ExpTask_Go");
            App.game.guiMgr.UnRegisterEvent("ExpTask_Award");
            App.game.guiMgr.UnRegisterEvent("ExpTask_Refresh");
            App.game.guiMgr.UnRegisterEvent("ExpTaskCancle_Ok");
            App.game.guiMgr.UnRegisterEvent("ExpTaskRefresh_Ok");
            App.game.guiMgr.UnRegisterCloseEvent("ExpTask");
            App.game.guiMgr.UnRegisterCloseEvent("ExpTaskCancle");
            App.game.guiMgr.UnRegisterCloseEvent("ExpTaskRefresh");
        }

        public override void Start()
        {
            base.Start();
            // The rows' buttons are cloned from the template, so they carry its event names.
            TaskExpItem template = ExpTask.Instance.ExpTasks.taskItem.GetComponent<TaskExpItem>();
            template.AcceptBtn.GetComponent<NGUIButtonEvent>().EventName = "ExpTask_Accept";
            template.CancleBtn.GetComponent<NGUIButtonEvent>().EventName = "ExpTask_Cancle";
            template.GoBtn.GetComponent<NGUIButtonEvent>().EventName = "ExpTask_Go";
            template.AwardBtn.GetComponent<NGUIButtonEvent>().EventName = "ExpTask_Award";
        }

        public override void Update()
        {
            base.Update();
            // At zero or below the countdown stops, so the list request is sent once per countdown
            // until RemainTime is set again.
            if (RemainTime <= 0)
            {
                return;
            }
            NeedRefreshTime += Time.deltaTime;
            if (NeedRefreshTime >= 1f)
            {
                // Only one second is taken per frame and the remainder is kept. With 0.4 s frames
                // the sum goes 0.4, 0.8, 1.2, then a tick leaves 0.2; a 2.5 s frame ticks once and
                // leaves 1.5 for the next frame.
                NeedRefreshTime -= 1f;
                RemainTime--;
                ExpTask.Instance.RefreshTime = CommonTools.FormatTime(RemainTime);
                if (RemainTime == 0)
                {
                    MsgTask.SendExpList();
                }
            }
        }

        /// <summary>
        /// Accepted tasks first, then the offered ones; none may be accepted once the day's
        /// limit is reached.
        /// </summary>
        public void RefreshExpFrame()
        {
            // The limit is read from config on each refresh; with 2 accepted of 5 the label reads
            // 2/5.
            int limit = int.Parse(SysDef.GetConfig("exp_task_daily_times"));
            ExpTask.Instance.ReceiveNum = ReceiveCount + "/" + limit;
            ExpTask.Instance.StanimaNum = App.game.localUserData.Stamina.ToString();
            ExpTask.Instance.RefreshTime = CommonTools.FormatTime(RemainTime);
            ExpTask.Instance.FreeRefreshCount = RefreshCount.ToString();
            ExpTask.Instance.SetFreeRefresh(RefreshCount > 0);

            List<TaskInfo> tasks = Tasks();
            ExpTask.Instance.ExpTasks.CreateTaskItems(tasks.Count);
            for (int i = 0; i < tasks.Count; i++)
            {
                s_task_info.s_task_info_data data = s_task_info.GetDataById(tasks[i].TaskId);
                TaskExpItem item = ExpTask.Instance.ExpTasks.GetTaskExpItem(i);
                item.name = i.ToString();
                item.TaskDesc = App.game.multiLangMgr.GetText(data.describe);
                item.Exp = data.rewardExp.ToString();
                item.Coin = data.rewardGold.ToString();
                item.Stamina = data.costStamina.ToString();
                item.SetStar(data.star);
                // ACTIVE maps to getable, COMPLETE to finlished, and every other state to
                // submitable.
                switch (tasks[i].state)
                {
                    case TaskInfo.TaskState.ACTIVE: item.SetTaskState((int)TaskManager.TaskState_E.getable); break;
                    case TaskInfo.TaskState.COMPLETE: item.SetTaskState((int)TaskManager.TaskState_E.finlished); break;
                    default: item.SetTaskState((int)TaskManager.TaskState_E.submitable); break;
                }
                // Once the day's limit is reached, the buttons of every row are disabled, accepted
                // rows included.
                item.EnableBtn(ReceiveCount < limit);
            }
        }

        private List<TaskInfo> Tasks()
        {
            // expTasks come first, then activeExpTasks, so a row's index holds only while both
            // lists keep their order and size.
            List<TaskInfo> tasks = new List<TaskInfo>(TaskMgr.Instance.expTasks);
            tasks.AddRange(TaskMgr.Instance.activeExpTasks);
            return tasks;
        }

        private void ExpTask_Accept(string msg)
        {
            MsgTask.SendAcceptTask(Tasks()[int.Parse(msg)].TaskId);
        }

        private void ExpTask_Go(string msg)
        {
            TaskMgr.Instance.GoTask(Tasks()[int.Parse(msg)]);
        }

        private void ExpTask_Award(string msg)
        {
            MsgTask.SendSubmitTask(Tasks()[int.Parse(msg)].TaskId);
        }

        private void ExpTask_Cancle(string msg)
        {
            cancelTaskId = Tasks()[int.Parse(msg)].TaskId;
            // The panel is a plain GUIFrame registered on demand; its Ok and close events go to
            // handlers already registered in RegisterEvents.
            App.game.guiMgr.RegisterFrame<GUIFrame>("ExpTaskCancle");
            App.game.guiMgr.ShowFrame("ExpTaskCancle");
        }

        private void ExpTaskCancle_Ok(string msg)
        {
            // The panel closes before the request is sent with the id saved at the cancel click.
            ClosePanel(string.Empty);
            MsgTask.SendExpCancel(cancelTaskId);
        }

        /// <summary>
        /// A free refresh goes at once; a paid one shows its price first.
        /// </summary>
        private void ExpTask_Refresh(string msg)
        {
            if (RefreshCount > 0)
            {
                // 1 asks for a free refresh; ExpTaskRefresh_Ok sends 2 for the paid one.
                MsgTask.SendFreshTaskDaily(1);
                return;
            }
            App.game.guiMgr.RegisterFrame<GUIFrame>("ExpTaskRefresh");
            App.game.guiMgr.ShowFrame("ExpTaskRefresh");
            // The price is set after ShowFrame, so ExpTaskRefresh.Instance must exist once the
            // panel is shown.
            ExpTaskRefresh.Instance.Coin = SysDef.GetConfig("exp_task_refresh_coin");
        }

        private void ExpTaskRefresh_Ok(string msg)
        {
            ClosePanel(string.Empty);
            MsgTask.SendFreshTaskDaily(2);
        }

        private void ClosePanel(string msg)
        {
            // Both panels are unregistered whichever one is open, so one handler serves both close
            // events.
            App.game.guiMgr.UnRegisterFrame("ExpTaskCancle", false);
            App.game.guiMgr.UnRegisterFrame("ExpTaskRefresh", false);
        }

        private void ExpTask_Close(string msg)
        {
            // The panels go before the screen is closed and unregistered.
            ClosePanel(string.Empty);
            App.game.guiMgr.CloseFrame("ExpTask");
            UnRegister();
        }
    }
}
