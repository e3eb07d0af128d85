using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The role's tasks by list (main, branch accepted or not, daily, experience accepted or
    /// offered), their steps (talks with NPCs, dungeons, level, items held) and the screens that
    /// show them: the town's task list, the task, daily and experience screens.
    /// </summary>
    class TaskMgr : LogicModel
    {
        private static TaskMgr instance = null;
        public static TaskMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TaskMgr();
                }
                return instance;
            }
        }

        public List<TaskInfo> mainTasks = new List<TaskInfo>();
        public List<TaskInfo> acceptBranchTasks = new List<TaskInfo>();
        public List<TaskInfo> noAcceptBranchTasks = new List<TaskInfo>();
        public List<TaskInfo> dailyTasks = new List<TaskInfo>();
        public List<TaskInfo> expTasks = new List<TaskInfo>();
        public List<TaskInfo> activeExpTasks = new List<TaskInfo>();

        /// <summary>
        /// The rows of the town's task list, in the order shown.
        /// </summary>
        private List<TaskInfo> cityTasks = new List<TaskInfo>();
        /// <summary>
        /// The task and NPC of the talk step whose end the server is told of.
        /// </summary>
        private TaskInfo talkTask = null;
        private int talkNpc = 0;

        public TaskMgr()
            : base("TaskMgr")
        {
            App.game.guiMgr.RegisterEvent("MainCityFunc_ClickTaskItem", MainCityFunc_ClickTaskItem);
            App.game.guiMgr.RegisterShowFrameListener(OnShowFrame);
        }

        public override void Shutdown()
        {
            App.game.guiMgr.UnRegisterEvent("MainCityFunc_ClickTaskItem");
            App.game.guiMgr.UnregisterShowFrameListener(OnShowFrame);
            instance = null;
        }

        private void OnShowFrame(string frameID)
        {
            if (frameID == "MainCityFunc")
            {
                RefreshCityTaskFrame();
            }
        }

        #region lists

        public void ClearTasks()
        {
            mainTasks.Clear();
            acceptBranchTasks.Clear();
            noAcceptBranchTasks.Clear();
            dailyTasks.Clear();
            expTasks.Clear();
        }

        public void AddMain(TaskInfo info) { mainTasks.Add(info); }
        public void AddDaily(TaskInfo info) { dailyTasks.Add(info); }
        public void AddNoAcceptBranch(TaskInfo info) { noAcceptBranchTasks.Add(info); }
        public void AddAcceptBranch(TaskInfo info) { acceptBranchTasks.Add(info); }
        public void AddExp(TaskInfo info) { expTasks.Add(info); }

        private IEnumerable<List<TaskInfo>> Lists()
        {
            return new List<TaskInfo>[] { mainTasks, acceptBranchTasks, noAcceptBranchTasks, dailyTasks, expTasks, activeExpTasks };
        }

        public TaskInfo GetTask(int taskId)
        {
            foreach (List<TaskInfo> list in Lists())
            {
                TaskInfo info = list.Find(t => t.TaskId == taskId);
                if (info != null)
                {
                    return info;
                }
            }
            return null;
        }

        private void Remove(int taskId)
        {
            foreach (List<TaskInfo> list in Lists())
            {
                list.RemoveAll(t => t.TaskId == taskId);
            }
        }

        /// <summary>
        /// Puts a task into the list of its type and state, in place of any copy held.
        /// </summary>
        private void Place(TaskInfo info)
        {
            Remove(info.TaskId);
            bool active = info.state == TaskInfo.TaskState.ACTIVE;
            switch (info.Type)
            {
                case TaskInfo.TaskType.MAIN: mainTasks.Add(info); break;
                case TaskInfo.TaskType.SUB: (active ? noAcceptBranchTasks : acceptBranchTasks).Add(info); break;
                case TaskInfo.TaskType.DAILY: dailyTasks.Add(info); break;
                case TaskInfo.TaskType.Exp: (active ? activeExpTasks : expTasks).Add(info); break;
            }
        }

        public void AcceptTask(TaskInfo info)
        {
            Place(info);
            RefreshFrames();
        }

        public void AddActiveTask(TaskInfo info)
        {
            AcceptTask(info);
        }

        /// <summary>
        /// The server answers a cancel with the task as it is now: a branch task that may be
        /// accepted again goes back to its list.
        /// </summary>
        public void CancelTask(TaskInfo info)
        {
            Remove(info.TaskId);
            if (info.state == TaskInfo.TaskState.ACTIVE)
            {
                Place(info);
            }
            RefreshFrames();
        }

        /// <summary>
        /// A daily task stays in its list as submitted; others leave. A main or branch task shows
        /// its rewards in the talk screen.
        /// </summary>
        public void SubmitTask(int taskId)
        {
            TaskInfo info = GetTask(taskId);
            if (info == null)
            {
                return;
            }
            if (info.Type == TaskInfo.TaskType.DAILY)
            {
                info.state = TaskInfo.TaskState.FINISH;
            }
            else
            {
                Remove(taskId);
            }
            if (info.Type == TaskInfo.TaskType.MAIN || info.Type == TaskInfo.TaskType.SUB)
            {
                TaskTalkFrame.Register();
                App.game.guiMgr.ShowFrame("TaskTalk", false);
                TaskTalkFrame.Instance.ClearTalks();
                TaskTalkFrame.Instance.AddTalk(taskId);
                TaskTalkFrame.Instance.InitAward(taskId);
            }
            else
            {
                RefreshFrames();
            }
        }

        /// <summary>
        /// The rewards were seen: the lists are drawn again.
        /// </summary>
        public void GetAwardEnd(int taskId)
        {
            RefreshFrames();
        }

        /// <summary>
        /// The server's new conditions of a task; an accepted task is checked for completion.
        /// </summary>
        public void UpdateTask(TaskInfo info)
        {
            TaskInfo task = GetTask(info.TaskId);
            if (task == null)
            {
                return;
            }
            task.conditions = info.conditions;
            CheckState(task);
            RefreshFrames();
        }

        public void CleanActiveExp()
        {
            activeExpTasks.Clear();
        }

        /// <summary>
        /// An experience task offered today (not accepted yet).
        /// </summary>
        public void ActiveExpById(int taskId)
        {
            if (expTasks.Exists(t => t.TaskId == taskId))
            {
                return;
            }
            TaskInfo info = new TaskInfo();
            info.TaskId = taskId;
            info.Type = TaskInfo.TaskType.Exp;
            info.state = TaskInfo.TaskState.ACTIVE;
            activeExpTasks.Add(info);
        }

        public void CancelExpTask(int taskId)
        {
            expTasks.RemoveAll(t => t.TaskId == taskId);
            ActiveExpById(taskId);
            RefreshFrames();
        }

        public bool HasCompleteDailyTask()
        {
            return dailyTasks.Exists(t => t.state == TaskInfo.TaskState.COMPLETE);
        }

        public bool HasCompleteExpTask()
        {
            return expTasks.Exists(t => t.state == TaskInfo.TaskState.COMPLETE);
        }

        #endregion

        #region conditions

        /// <summary>
        /// Moves taskConditionIndex to the first condition not met; true when none is left.
        /// </summary>
        public bool CheckCompleteTask(TaskInfo info)
        {
            info.taskConditionIndex = 0;
            while (info.taskConditionIndex < info.conditions.Count && IsMet(info.conditions[info.taskConditionIndex]))
            {
                info.taskConditionIndex++;
            }
            return info.taskConditionIndex == info.conditions.Count;
        }

        private bool IsMet(TaskCondition condition)
        {
            switch (condition.Id)
            {
                case TaskCondition.TaskConditionType.TASK_CONDITION_LEVEL_X:
                    return App.game.localUserData.Level >= condition.Num1;
                case TaskCondition.TaskConditionType.TASK_CONDITION_HAVE_X_ITEM_Y_NUM:
                    return BagMgr.Instance.GetItemNumById(condition.Num1) >= condition.Num2;
                default:
                    return condition.Num2 > 0;
            }
        }

        /// <summary>
        /// An accepted task is complete while its conditions are met (items given away undo it).
        /// </summary>
        private void CheckState(TaskInfo info)
        {
            if (info.state == TaskInfo.TaskState.ACCEPT || info.state == TaskInfo.TaskState.COMPLETE)
            {
                info.state = CheckCompleteTask(info) ? TaskInfo.TaskState.COMPLETE : TaskInfo.TaskState.ACCEPT;
            }
        }

        private void CheckAll()
        {
            foreach (List<TaskInfo> list in Lists())
            {
                list.ForEach(CheckState);
            }
            RefreshFrames();
        }

        public void UpdateHaveItemNum(int itemId, int num)
        {
            CheckAll();
        }

        public void RefreshHaveItemNum()
        {
            CheckAll();
        }

        public void UpdateLevelup(int level)
        {
            CheckAll();
        }

        private TaskCondition CurrentCondition(TaskInfo info)
        {
            return info.taskConditionIndex < info.conditions.Count ? info.conditions[info.taskConditionIndex] : null;
        }

        /// <summary>
        /// What a condition asks, with the progress made.
        /// </summary>
        public string ConditionText(TaskCondition condition)
        {
            MultiLangMgr lang = App.game.multiLangMgr;
            string key = "task_condition_" + (int)condition.Id;
            switch (condition.Id)
            {
                case TaskCondition.TaskConditionType.TASK_CONDITION_TALK_X_NPC:
                    return lang.GetText(key, NpcName(condition.Num1));
                case TaskCondition.TaskConditionType.TASK_CONDITION_PASS_X_MAP:
                    s_pve_info.s_pve_info_data map = s_pve_info.GetDataById(condition.Num1);
                    return lang.GetText(key, map == null ? string.Empty : lang.GetText(map.mapName), condition.Num2 > 0 ? 1 : 0);
                case TaskCondition.TaskConditionType.TASK_CONDITION_LEVEL_X:
                    return lang.GetText(key, condition.Num1, App.game.localUserData.Level);
                case TaskCondition.TaskConditionType.TASK_CONDITION_HAVE_X_ITEM_Y_NUM:
                    s_item_info.s_item_info_data item = s_item_info.GetDataById(condition.Num1);
                    return lang.GetText(key, item == null ? string.Empty : lang.GetText(item.name), BagMgr.Instance.GetItemNumById(condition.Num1), condition.Num2);
            }
            return string.Empty;
        }

        /// <summary>
        /// The step a task is at: accepting, a condition, or submitting.
        /// </summary>
        public string StepText(TaskInfo info)
        {
            s_task_info.s_task_info_data data = s_task_info.GetDataById(info.TaskId);
            switch (info.state)
            {
                case TaskInfo.TaskState.ACTIVE:
                    return App.game.multiLangMgr.GetText("task_step_accept", NpcName(data.acceptNpc));
                case TaskInfo.TaskState.ACCEPT:
                    TaskCondition condition = CurrentCondition(info);
                    return condition == null ? string.Empty : ConditionText(condition);
                case TaskInfo.TaskState.COMPLETE:
                    return App.game.multiLangMgr.GetText("task_step_submit", NpcName(data.submitNpc));
            }
            return string.Empty;
        }

        private string NpcName(int npcId)
        {
            s_npc_info.s_npc_info_data npc = s_npc_info.GetDataById(npcId);
            return npc == null ? string.Empty : App.game.multiLangMgr.GetText(npc.name);
        }

        #endregion

        #region going to a task

        /// <summary>
        /// A tap on an NPC: a task to submit to it, a talk step with it, or a task it gives, in
        /// that order.
        /// </summary>
        public void ClickNpc(int npcId)
        {
            List<TaskInfo> all = new List<TaskInfo>();
            foreach (List<TaskInfo> list in Lists())
            {
                all.AddRange(list);
            }
            TaskInfo info = all.Find(t => t.state == TaskInfo.TaskState.COMPLETE && s_task_info.GetDataById(t.TaskId).submitNpc == npcId);
            if (info == null)
            {
                info = all.Find(t => t.state == TaskInfo.TaskState.ACCEPT && CurrentCondition(t) != null
                    && CurrentCondition(t).Id == TaskCondition.TaskConditionType.TASK_CONDITION_TALK_X_NPC && CurrentCondition(t).Num1 == npcId);
            }
            if (info == null)
            {
                info = all.Find(t => t.state == TaskInfo.TaskState.ACTIVE && t.Type != TaskInfo.TaskType.Exp && s_task_info.GetDataById(t.TaskId).acceptNpc == npcId);
            }
            if (info != null)
            {
                GoTask(info);
            }
        }

        /// <summary>
        /// Does the next thing a task asks. The walk to the NPC is left out: its talk opens at
        /// once.
        /// </summary>
        public void GoTask(TaskInfo info)
        {
            s_task_info.s_task_info_data data = s_task_info.GetDataById(info.TaskId);
            int taskId = info.TaskId;
            switch (info.state)
            {
                case TaskInfo.TaskState.ACTIVE:
                    Talk(data.acceptTalk, () => MsgTask.SendAcceptTask(taskId));
                    break;
                case TaskInfo.TaskState.COMPLETE:
                    Talk(data.submitTalk, () => MsgTask.SendSubmitTask(taskId));
                    break;
                case TaskInfo.TaskState.ACCEPT:
                    TaskCondition condition = CurrentCondition(info);
                    if (condition == null)
                    {
                        break;
                    }
                    if (condition.Id == TaskCondition.TaskConditionType.TASK_CONDITION_TALK_X_NPC)
                    {
                        int npcId = condition.Num1;
                        List<s_task_sub.s_task_sub_data> steps = s_task_sub.GetDataByQuery(new string[] { "taskId", "npcId" }, new string[] { "==", "==" },
                            new string[] { taskId.ToString(), npcId.ToString() });
                        Talk(steps.Count > 0 ? steps[0].talk : string.Empty, () =>
                        {
                            talkTask = info;
                            talkNpc = npcId;
                            MsgTask.SendDialogueNPC(npcId);
                        });
                    }
                    else if (condition.Id == TaskCondition.TaskConditionType.TASK_CONDITION_PASS_X_MAP)
                    {
                        FinishNavGotoOtherMap(condition.Num1, string.Empty);
                    }
                    else
                    {
                        ObtainTipsFrame.AddStringTip(ConditionText(condition));
                    }
                    break;
            }
        }

        /// <summary>
        /// Plays talk lines (ids of s_task_dialogue_info, comma separated) and then runs finish;
        /// with no lines finish runs at once.
        /// </summary>
        private void Talk(string talks, TaskTalkFrame.deleFinishTalk finish)
        {
            if (string.IsNullOrEmpty(talks))
            {
                finish();
                return;
            }
            TaskTalkFrame.Register();
            App.game.guiMgr.ShowFrame("TaskTalk", false);
            TaskTalkFrame.Instance.ClearTalks();
            foreach (string id in talks.Split(','))
            {
                TaskTalkFrame.Instance.AddTalk(int.Parse(id));
            }
            TaskTalkFrame.Instance.finishTalk = finish;
            TaskTalkFrame.Instance.InitTalk();
        }

        /// <summary>
        /// The server took the end of a talk step: the step is done.
        /// </summary>
        public void CompleteTalk()
        {
            if (talkTask == null)
            {
                return;
            }
            TaskCondition condition = CurrentCondition(talkTask);
            if (condition != null && condition.Id == TaskCondition.TaskConditionType.TASK_CONDITION_TALK_X_NPC && condition.Num1 == talkNpc)
            {
                condition.Num2 = 1;
            }
            CheckState(talkTask);
            talkTask = null;
            RefreshFrames();
        }

        /// <summary>
        /// The way to another map is over: a task's stage (mapId) shows its entry screen, or the
        /// town's function named is opened.
        /// </summary>
        public void FinishNavGotoOtherMap(int mapId, string function)
        {
            if (mapId > 0)
            {
                SinglePVEEnterFrame.Open(mapId);
            }
            else if (!string.IsNullOrEmpty(function))
            {
                App.game.guiMgr.sendEvnet("MainCityFunc_Func", function);
            }
            else
            {
                // The portal NPC is reached: its list of towns.
                MapPortalFrame.Register(true);
            }
        }

        /// <summary>
        /// A talk of an accepted task set for this moment of a dungeon's map plays, and the map is
        /// left after it; false when there is none.
        /// </summary>
        public bool CheckMapOutTalk(int duplicateId, int mapId, int outTalkType)
        {
            List<s_task_sub.s_task_sub_data> steps = s_task_sub.GetDataByQuery(new string[] { "duplicateId", "mapId", "outTalkType" },
                new string[] { "==", "==", "==" }, new string[] { duplicateId.ToString(), mapId.ToString(), outTalkType.ToString() });
            foreach (s_task_sub.s_task_sub_data step in steps)
            {
                TaskInfo info = GetTask(step.taskId);
                if (info != null && info.state == TaskInfo.TaskState.ACCEPT)
                {
                    Talk(step.talk, MsgCounterpart.LeaveMap);
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region screens

        /// <summary>
        /// The town's task list: main tasks, then branch tasks accepted and not.
        /// </summary>
        public void RefreshCityTaskFrame()
        {
            if (MainCityFunc.Instance == null)
            {
                return;
            }
            cityTasks = new List<TaskInfo>(mainTasks);
            cityTasks.AddRange(acceptBranchTasks);
            cityTasks.AddRange(noAcceptBranchTasks);
            MainTasksControl control = MainCityFunc.Instance.mainTasksControl;
            control.ClickTaskItemEvent = "MainCityFunc_ClickTaskItem";
            control.CreateTaskItems(cityTasks.Count);
            for (int i = 0; i < cityTasks.Count; i++)
            {
                MainTaskItem item = control.GetTaskItem(i);
                item.name = i.ToString();
                item.Name.text = App.game.multiLangMgr.GetText(s_task_info.GetDataById(cityTasks[i].TaskId).name);
                item.Desc.text = StepText(cityTasks[i]);
                item.SetTagIcon(cityTasks[i].state == TaskInfo.TaskState.COMPLETE ? "task_tag_complete" : string.Empty);
            }
        }

        private void MainCityFunc_ClickTaskItem(string msg)
        {
            int index = int.Parse(msg);
            if (index < cityTasks.Count)
            {
                GoTask(cityTasks[index]);
            }
        }

        private void RefreshFrames()
        {
            RefreshCityTaskFrame();
            if (TaskFrame.Instance != null)
            {
                TaskFrame.Instance.Refresh();
            }
            if (TaskDailyFrame.Instance != null)
            {
                TaskDailyFrame.Instance.RefreshDailyFrame();
            }
            if (TaskExpFrame.Instance != null)
            {
                TaskExpFrame.Instance.RefreshExpFrame();
            }
        }

        /// <summary>
        /// The rewards of a task as item id and count pairs ("itemId|count", comma separated).
        /// </summary>
        public static List<int[]> GetRewardItems(string rewardItem)
        {
            List<int[]> items = new List<int[]>();
            if (!string.IsNullOrEmpty(rewardItem))
            {
                foreach (string pair in rewardItem.Split(','))
                {
                    string[] parts = pair.Split('|');
                    items.Add(new int[] { int.Parse(parts[0]), int.Parse(parts[1]) });
                }
            }
            return items;
        }

        #endregion
    }
}
