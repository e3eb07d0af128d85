/*
 * Builds and sends protobuf requests for tasks, NPC dialogue and the resource dungeon, and turns
 * the matching server responses into TaskInfo objects that it hands to TaskMgr. Each Send method
 * serializes a request, tags it with an ID spliced from a package number and a message number, and
 * passes it to the network manager. Most Send methods first call ConnectingFrame.StartConnect, and
 * the matching Response handler calls EndConnect. Handlers that receive task info copy each
 * condition triple into a TaskCondition. Several of them mark an accepted task COMPLETE when
 * TaskMgr reports its conditions met. The static function field carries a value from
 * SendEnterResource to ResponseEnterResource.
 */
using System;

namespace Seed
{
    class MsgTask
    {
        /// <summary>
        /// Holds the argument given to SendEnterResource until ResponseEnterResource reads it. A
        /// null or empty value means the response only shows the resource frame and does not call
        /// ResourceTask_Enter. Because the field is static and shared, a second send before the
        /// first response arrives replaces the earlier value.
        /// </summary>
        static string function = string.Empty;
        #region    发送自动寻路任务请求

        /// <summary> 
        /// 自动寻路任务请求
        /// </summary> 
        public static void SendFindRoleTask()
        {
            // No fields are set on this request, so the message carries only its ID. Nothing is
            // shown in the connecting indicator for it, unlike most other task requests.
            task.FindRoleTask req = new task.FindRoleTask();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            // MsgIdSplice combines the Task package number with the per-message ID into the single
            // ID that NetMsg carries. The other Send methods build their IDs the same way.
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Task, (int)task.ID.ID_FindRoleTask), bytes);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// 自动寻路任务处理
        /// </summary>
        public static void ResponseFindRoleTask(NetMsg msg)
        {
            Debuger.Log("ResponseFindRoleTask");
            task.FindRoleTaskResponse res = new task.FindRoleTaskResponse();
            res = SysUtil.DeserializeProtobuf<task.FindRoleTaskResponse>(msg.Value);
            Debuger.Log("ResponseFindRoleTask" + res.list.Count);
            // ClearTasks runs before any task is added, so the received list is added to whatever
            // state the reset leaves. With an empty list the handler only clears and then
            // refreshes the city frame.
            TaskMgr.Instance.ClearTasks();
            for (int i = 0; i < res.list.Count; i++)
            {
                task.RoleTaskInfo info = res.list[i];
                TaskInfo taskInfo = new TaskInfo();
                taskInfo.TaskId = info.taskId;
                // Type and state are cast straight from the wire integers. A value outside the
                // enums stays an unnamed enum value and then matches none of the routing branches
                // below, so that task is dropped.
                taskInfo.Type = (TaskInfo.TaskType)info.type;
                for (int l = 0; l < info.conditions.Count; l++)
                {
                    TaskCondition condition = new TaskCondition();
                    // Each IdNumberVo is a triple: int1 becomes the condition type, and int2 and
                    // int3 become Num1 and Num2, in that order.
                    lib.IdNumberVo vo=  info.conditions[l];
                    condition.Id = (TaskCondition.TaskConditionType)vo.int1;
                    condition.Num1 = vo.int2;
                    condition.Num2 = vo.int3;
                    taskInfo.conditions.Add(condition);

                    // Hooks BagMgr's item callback to TaskMgr.UpdateHaveItemNum the first time an
                    // item-count condition appears. Thanks to the null check it is assigned once
                    // however many such conditions arrive, and a delegate that is already set is
                    // left in place.
                    if (condition.Id == TaskCondition.TaskConditionType.TASK_CONDITION_HAVE_X_ITEM_Y_NUM && BagMgr.Instance.taskItemAction == null)
                    {
                        BagMgr.Instance.taskItemAction = TaskMgr.Instance.UpdateHaveItemNum;
                    }
                }
                taskInfo.state = (TaskInfo.TaskState)info.state;
                taskInfo.submitTime = info.submit_time;
                // Each rebuilt task starts at condition index 0. The accept handlers do not set
                // this field.
                taskInfo.taskConditionIndex = 0;
                // CheckCompleteTask is consulted only for tasks the server reports as ACCEPT, and
                // a true result promotes them to COMPLETE locally. Tasks in other states keep the
                // state the server sent.
                if (taskInfo.state == TaskInfo.TaskState.ACCEPT && TaskMgr.Instance.CheckCompleteTask(taskInfo))
                {
                    taskInfo.state = TaskInfo.TaskState.COMPLETE;
                }
                // Routing by type: MAIN, DAILY and Exp each go to their own list. SUB is split by
                // state: ACTIVE goes to the not-accepted branch list, and any other state,
                // COMPLETE included, goes to the accepted branch list. Because the SUB-and-ACTIVE
                // test comes first, the plain SUB branch never sees ACTIVE tasks.
                if (taskInfo.Type == TaskInfo.TaskType.MAIN)
                {
                    TaskMgr.Instance.AddMain(taskInfo);
                }
                else if (taskInfo.Type == TaskInfo.TaskType.DAILY)
                {
                    TaskMgr.Instance.AddDaily(taskInfo);
                }
                else if (taskInfo.Type == TaskInfo.TaskType.SUB && taskInfo.state == TaskInfo.TaskState.ACTIVE)
                {
                    TaskMgr.Instance.AddNoAcceptBranch(taskInfo);
                }
                else if (taskInfo.Type == TaskInfo.TaskType.SUB)
                {
                    TaskMgr.Instance.AddAcceptBranch(taskInfo);
                }
                else if (taskInfo.Type == TaskInfo.TaskType.Exp)
                {
                    TaskMgr.Instance.AddExp(taskInfo);
                }
            }           
            // Refreshes the city task frame once, after every task has been routed, rather than
            // once per task.
            TaskMgr.Instance.RefreshCityTaskFrame();
        }
        #endregion

        #region 接任务

        /// <summary> 
        /// 接任务请求
        /// 无响应
        /// </summary> 
        public static void SendAcceptTask(int taskId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            task.AcceptTask req = new task.AcceptTask();
            req.task_id = taskId;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Task, (int)task.ID.ID_AcceptTask), bytes);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary> 
        /// 接任务响应
        /// </summary> 
        public static void ResponseAcceptTask(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseAcceptTask");
            task.AcceptTaskResponse res = new task.AcceptTaskResponse();
            res = SysUtil.DeserializeProtobuf<task.AcceptTaskResponse>(msg.Value);        
            // Unlike the full list, this response carries a single RoleTaskInfo for the accepted
            // task. It is converted with the same condition copy, item hook and completion check
            // as in ResponseFindRoleTask.
            task.RoleTaskInfo info = res.info;           
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = info.taskId;
            taskInfo.Type = (TaskInfo.TaskType)info.type;
            for (int i = 0; i < info.conditions.Count; i++)
            {
                
                TaskCondition condition = new TaskCondition();
                lib.IdNumberVo vo = info.conditions[i];
                condition.Id = (TaskCondition.TaskConditionType)vo.int1;
                condition.Num1 = vo.int2;
                condition.Num2 = vo.int3;
                taskInfo.conditions.Add(condition);

                if (condition.Id == TaskCondition.TaskConditionType.TASK_CONDITION_HAVE_X_ITEM_Y_NUM && BagMgr.Instance.taskItemAction == null)
                {
                    BagMgr.Instance.taskItemAction = TaskMgr.Instance.UpdateHaveItemNum;
                }
            }
            taskInfo.state = (TaskInfo.TaskState)info.state;
            taskInfo.submitTime = info.submit_time;
            if (taskInfo.state == TaskInfo.TaskState.ACCEPT && TaskMgr.Instance.CheckCompleteTask(taskInfo))
            {
                taskInfo.state = TaskInfo.TaskState.COMPLETE;
            }

            // The local increment is only made when the exp frame exists. ResponseExpList and
            // ResponseExpCancel later overwrite ReceiveCount with the server's daily_times.
            if (TaskExpFrame.Instance != null)
            {
                TaskExpFrame.Instance.ReceiveCount++;   //每天11次限制，前端先自己加，方便计算，等服务器时间到一定会返回最新的次数的.
            }
            // AcceptTask receives the task after the COMPLETE promotion, so a task whose
            // conditions are already met arrives as COMPLETE.
            TaskMgr.Instance.AcceptTask(taskInfo);

            // PrintPointLogic is notified only after TaskMgr has been given the task.
            PrintPointLogic.Instance.AcceptTask();
        }
        #endregion

        #region 放弃任务

        /// <summary> 
        /// 放弃任务请求
        /// </summary> 
        public static void SendCancelTask(int taskId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            task.CancelTask req = new task.CancelTask();
            req.task_id = taskId;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Task, (int)task.ID.ID_CancelTask), bytes);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary> 
        /// 放弃任务响应
        /// </summary> 
        public static void ResponseCancelTask(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseCancelTask");
            task.CancelTaskResponse res = new task.CancelTaskResponse();
            res = SysUtil.DeserializeProtobuf<task.CancelTaskResponse>(msg.Value);
            task.RoleTaskInfo info = res.info;
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = info.taskId;
            taskInfo.Type = (TaskInfo.TaskType)info.type;
            // The cancel path copies conditions but neither hooks the bag callback nor runs the
            // completion check. The task goes to CancelTask with exactly the state the server
            // sent.
            for (int i = 0; i < info.conditions.Count; i++)
            {
                TaskCondition condition = new TaskCondition();
                lib.IdNumberVo vo = info.conditions[i];
                condition.Id = (TaskCondition.TaskConditionType)vo.int1;
                condition.Num1 = vo.int2;
                condition.Num2 = vo.int3;
                taskInfo.conditions.Add(condition);
            }
            taskInfo.state = (TaskInfo.TaskState)info.state;
            taskInfo.submitTime = info.submit_time;
            TaskMgr.Instance.CancelTask(taskInfo);
        }
        #endregion

        #region 提交任务

        /// <summary> 
        /// 提交任务请求
        /// </summary> 
        public static void SendSubmitTask(int taskId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            task.SubmitTask req = new task.SubmitTask();
            req.task_id = taskId;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Task, (int)task.ID.ID_SubmitTask), bytes);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary> 
        /// 提交任务响应
        /// </summary> 
        public static void ResponseSubmitTask(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseSubmitTask");
            task.SubmitTaskResponse res = new task.SubmitTaskResponse();
            res = SysUtil.DeserializeProtobuf<task.SubmitTaskResponse>(msg.Value);
            // The response carries only task_id, and that ID is all SubmitTask receives.
            TaskMgr.Instance.SubmitTask(res.task_id);
            TaskMgr.Instance.RefreshHaveItemNum();  //用于刷新背包剩余物品数量的显示
            // Submitting the task with this ID also fires the two plugin calls below. Any other ID
            // skips them.
            if (res.task_id == 14)
            {
                FoxPlugin.sendLtv(8580);

                FoxPlugin.sendEvent("completeMisson", null, null, res.task_id);
            }
        }
        #endregion

        #region 自动激活任务

        /// <summary> 
        /// 自动激活任务响应
        /// </summary> 
        public static void ResponseActiveTaskAtuo(NetMsg msg)
        {

            Debuger.Log("ResponseActiveTaskAtuo");
            // Reuses the AcceptTaskResponse message shape. The resulting task goes to
            // AddActiveTask without the item hook or the completion check that the accept handlers
            // apply, and without touching the connecting indicator.
            task.AcceptTaskResponse res = new task.AcceptTaskResponse();
            res = SysUtil.DeserializeProtobuf<task.AcceptTaskResponse>(msg.Value);
            task.RoleTaskInfo info = res.info;
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = info.taskId;
            taskInfo.Type = (TaskInfo.TaskType)info.type;
            for (int i = 0; i < info.conditions.Count; i++)
            {
                TaskCondition condition = new TaskCondition();
                lib.IdNumberVo vo = info.conditions[i];
                condition.Id = (TaskCondition.TaskConditionType)vo.int1;
                condition.Num1 = vo.int2;
                condition.Num2 = vo.int3;
                taskInfo.conditions.Add(condition);
            }
            taskInfo.state = (TaskInfo.TaskState)info.state;
            taskInfo.submitTime = info.submit_time;
            TaskMgr.Instance.AddActiveTask(taskInfo);
        }
        #endregion

        #region 自动接主线任务

        /// <summary> 
        /// 自动接主线任务响应
        /// </summary> 
        public static void ResponseAcceptTaskAtuo(NetMsg msg)
        {
            // Follows the same steps as ResponseAcceptTask: item hook, ACCEPT-to-COMPLETE check,
            // then AcceptTask. It does not end the connecting indicator, bump the exp receive
            // count or notify PrintPointLogic.
            Debuger.Log("ResponseAcceptTaskAtuo");
            task.AcceptTaskResponse res = new task.AcceptTaskResponse();
            res = SysUtil.DeserializeProtobuf<task.AcceptTaskResponse>(msg.Value);
            task.RoleTaskInfo info = res.info;
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = info.taskId;
            taskInfo.Type = (TaskInfo.TaskType)info.type;
            for (int i = 0; i < info.conditions.Count; i++)
            {
                
                TaskCondition condition = new TaskCondition();
                lib.IdNumberVo vo = info.conditions[i];
                condition.Id = (TaskCondition.TaskConditionType)vo.int1;
                condition.Num1 = vo.int2;
                condition.Num2 = vo.int3;
                taskInfo.conditions.Add(condition);

                if (condition.Id == TaskCondition.TaskConditionType.TASK_CONDITION_HAVE_X_ITEM_Y_NUM && BagMgr.Instance.taskItemAction == null)
                {
                    BagMgr.Instance.taskItemAction = TaskMgr.Instance.UpdateHaveItemNum;
                }
            }
            taskInfo.state = (TaskInfo.TaskState)info.state;
            taskInfo.submitTime = info.submit_time;
            if (taskInfo.state == TaskInfo.TaskState.ACCEPT && TaskMgr.Instance.CheckCompleteTask(taskInfo))
            {
                taskInfo.state = TaskInfo.TaskState.COMPLETE;
            }
            TaskMgr.Instance.AcceptTask(taskInfo);
        }
        #endregion

        /// <summary> 
        /// 自动更新任务响应
        /// </summary> 
        public static void ResponseUpdateTaskAtuo(NetMsg msg)
        {
            Debuger.Log("ResponseUpdateTaskAtuo");
            task.UpdateTaskAtuoSendResponse res = new task.UpdateTaskAtuoSendResponse();
            res = SysUtil.DeserializeProtobuf<task.UpdateTaskAtuoSendResponse>(msg.Value);
            task.RoleTaskConditionInfo info = res.info;
            // Builds a partial TaskInfo that holds only the task ID and the new condition values.
            // Type, state and submitTime are not set here, so UpdateTask receives condition
            // progress rather than a full task record.
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = info.task_id;
            for (int i = 0; i < info.list.Count; i++)
            {
                TaskCondition condition = new TaskCondition();
                lib.IdNumberVo vo = info.list[i];
                condition.Id = (TaskCondition.TaskConditionType)vo.int1;
                condition.Num1 = vo.int2;
                condition.Num2 = vo.int3;
                taskInfo.conditions.Add(condition);
            }
            TaskMgr.Instance.UpdateTask(taskInfo);

            //红点
            App.game.localUserData.menuMgr.SetMenuInfoNum("dailytask", 0);
        }

        /// <summary> 
        /// 通知服务器对话完成
        /// 无响应
        /// </summary> 
        public static void SendDialogueNPC(int npcId)
        {
            // Uses the Dialogue package, not Task, when splicing the message ID. Only the NPC ID
            // is sent.
            ConnectingFrame.StartConnect(string.Empty);
            dialogue.DialogueNPC req = new dialogue.DialogueNPC();
            req.npc_id = npcId;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Dialogue, (int)dialogue.ID.ID_DialogueNPC), bytes);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary> 
        /// 通知服务器对话完成响应
        /// </summary> 
        public static void ResponseDialogueNPC(NetMsg msg)
        {
            Debuger.Log("ResponseDialogueNPC");
            ConnectingFrame.EndConnect();
            // The response body is not read. CompleteTalk is called with no data from the message.
            TaskMgr.Instance.CompleteTalk();
        }

        #region 刷新每日任务

        /// <summary> 
        /// 刷新每日任务请求
        /// </summary> 
        public static void SendFreshTaskDaily(int freshType)
        {
            task.FreshTaskDaily req = new task.FreshTaskDaily();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Task, (int)task.ID.ID_FreshTaskDaily), bytes);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary> 
        /// 刷新每日任务响应
        /// </summary> 
        public static void ResponseFreshTaskDaily(NetMsg msg)
        {
        }
        #endregion

        #region   取消支线任务
        /// <summary> 
        /// 取消支线任务请求
        /// </summary> 
        public static void SendExpCancel(int taskId)
        {
            ConnectingFrame.StartConnect(string.Empty);
            task.ExpCancel req = new task.ExpCancel();
            req.task_id = taskId;
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Task, (int)task.ID.ID_ExpCancel), bytes);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary> 
        /// 取消支线任务响应
        /// </summary> 
        public static void ResponseExpCancel(NetMsg msg)
        {
            // Sets the receive count from the server's daily_times, replacing any local increment
            // made by ResponseAcceptTask, and only when the exp frame exists.
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseExpCancel");
            task.ExpCancelResponse res = new task.ExpCancelResponse();
            res = SysUtil.DeserializeProtobuf<task.ExpCancelResponse>(msg.Value);

            if (TaskExpFrame.Instance != null)
            {
                TaskExpFrame.Instance.ReceiveCount = res.daily_times;
            }
            TaskMgr.Instance.CancelExpTask(res.task_id);
        }
        #endregion

        #region 支线任务列表

        /// <summary> 
        /// 支线任务列表请求
        /// </summary> 
        public static void SendExpList()
        {
            ConnectingFrame.StartConnect(string.Empty);
            task.ExpList req = new task.ExpList();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Task, (int)task.ID.ID_ExpList), bytes);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary> 
        /// 支线任务列表响应
        /// </summary> 
        public static void ResponseExpList(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseExpList");
            task.ExpListResponse res = new task.ExpListResponse();
            res = SysUtil.DeserializeProtobuf<task.ExpListResponse>(msg.Value);

            // Active exp tasks are cleared before each listed ID is re-activated, so the received
            // list takes the place of the previous set. With an empty list none are re-activated.
            TaskMgr.Instance.CleanActiveExp();
            for (int i = 0; i < res.tasks.Count; i++)
            {
                TaskMgr.Instance.ActiveExpById(res.tasks[i]);
            }
            // Registers and shows the ExpTask frame only when the GUI manager has none under that
            // name. The lines below rely on TaskExpFrame.Instance existing afterwards.
            if (App.game.guiMgr.getFrame("ExpTask") == null)
            {
                TaskExpFrame.Register();
                App.game.guiMgr.ShowFrame("ExpTask", false);
            }
            TaskExpFrame.Instance.ReceiveCount = res.daily_times;
            TaskExpFrame.Instance.RemainTime = res.next_time_escape;
            TaskExpFrame.Instance.RefreshCount = res.free_refresh_times;
            // The three counters come from the server and NeedRefreshTime is reset to 0 before
            // RefreshExpFrame runs, so the redraw uses these values.
            TaskExpFrame.Instance.NeedRefreshTime = 0;
            TaskExpFrame.Instance.RefreshExpFrame();
        }
        #endregion

        #region 进入资源副本

        public static void SendEnterResource(string msg = null)
        {
            // Stored before sending so the response can read it.
            function = msg;
            ConnectingFrame.StartConnect(string.Empty);
            pve.EnterResource req = new pve.EnterResource();
            byte[] bytes = SysUtil.GetByteFromProtoBuf(req);
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice((int)Packages.Pve, (int)pve.ID.ID_EnterResource), bytes);
            App.game.netMgr.SendMsg(netmsg);
            Debuger.Log("SendEnterResource");
        }

        /// <summary>
        /// Registers and shows the resource frame, then copies the server's cooldown and remaining
        /// count into the frame and its labels. Stamina and blue diamonds are taken from local user
        /// data.
        /// </summary>
        public static void ResponseEnterResource(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            pve.EnterResourceResponse res = SysUtil.DeserializeProtobuf<pve.EnterResourceResponse>(msg.Value);
            App.game.guiMgr.RegisterFrame<ResourceTaskFrame>("ResourceTask");
            App.game.guiMgr.ShowFrame("ResourceTask", false);
            ResourceTaskFrame.Instance.cool_time = res.time;
            ResourceTaskFrame.Instance.remain_time = res.number;
            ResourceTask.Instance.Label_RemainTimes.text = res.number.ToString();
            // The cooldown is formatted as time + 1; for example, res.time 59 is passed to
            // FormatTime as 60. When time is 0, both the cooldown title and the value are blanked
            // below.
            ResourceTask.Instance.Label_CoolTime.text = CommonTools.FormatTime(res.time + 1);
            
            ResourceTask.Instance.Label_Stamina.text = App.game.localUserData.Stamina.ToString();
            ResourceTask.Instance.Label_Diamond.text = App.game.localUserData.Diaminds_Blue.ToString();
            if (res.time == 0)
            {
                ResourceTask.Instance.Label_CoolTitle.text = string.Empty;
                ResourceTask.Instance.Label_CoolTime.text = string.Empty;

            }
            // function is not cleared after use. It keeps its value until the next
            // SendEnterResource call replaces it, so a later response without a new send sees the
            // old value.
            if (!string.IsNullOrEmpty(function))
            {
                ResourceTaskFrame.Instance.ResourceTask_Enter(function);
            }

            Debuger.Log("ResponseEnterResource : " + res.number + " , " + res.time);
                
        }

        #endregion
    }
}
