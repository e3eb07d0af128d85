/*
 * Plays the town's task screens from start to finish against the fake server of a GameRun: talking
 * through and submitting main tasks, giving up branch tasks, claiming daily tasks, accepting,
 * cancelling and refreshing experience tasks, and entering resource stages and chapter intros.
 * Widgets are found by their paths under UI Root, clicked through Host and read with Text. Server
 * replies are set in the GameRun constructor's callback or later through Reply and Replies, and
 * WasSent and SentCount check what the client sent. A shown or hidden widget is told apart by a
 * localScale of one or zero.
 */
using System.Collections.Generic;
using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    public class TasksTests
    {
        /// <summary>
        /// This is the first row of the town's main-task list. Tests read its Name and Desc labels
        /// and tap it to start a talk.
        /// </summary>
        const string Row0 = "UI Root/MainCityFunc/mainTasksControl/0";

        /// <summary>
        /// Builds a task record with one condition whose three numbers are condition, num1 and
        /// num2. For example, Info(1522, 3, 2, 3, 10, 0) gives task 1522, type 3, state 2, and a
        /// condition holding 3, 10 and 0.
        /// </summary>
        static task.RoleTaskInfo Info(int taskId, int type, int state, int condition, int num1, int num2)
        {
            return new task.RoleTaskInfo { taskId = taskId, type = type, state = state, conditions = { new lib.IdNumberVo { int1 = condition, int2 = num1, int3 = num2 } } };
        }

        /// <summary>A tap on a task row (list rows take one tap in 0.3 s), then the talk's lines.</summary>
        static void Talk(string row, int lines)
        {
            // The frames before the tap keep the list's tap limit from refusing a row tapped soon
            // after an earlier one.
            Host.Frames(10);
            Assert.True(Host.Click(row));
            // Each line takes one click on the talk button, and every click must find that button.
            for (int i = 0; i < lines; i++)
            {
                Assert.True(Host.Click("UI Root/TaskTalk/TaskTalk_Talk"));
            }
        }

        [Fact]
        public void Accepts_a_main_task_talks_to_the_NPC_it_names_and_submits_it_from_the_town_list()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.Equal("Accept it from Elder Ma", Text(Row0 + "/Desc"));
                // Two lines with Elder Ma accept the task; the row then shows the next target once
                // the server has answered.
                Talk(Row0, 2);
                Assert.True(run.RunUntil(() => Text(Row0 + "/Desc") == "Talk to Smith Lu"));
                Talk(Row0, 1);
                // After one line the reply line is still showing and takes its own click.
                Assert.Equal("I will tell the elder.", Text("UI Root/TaskTalk/TalkVal"));
                Assert.True(Host.Click("UI Root/TaskTalk/TaskTalk_Talk"));
                Assert.True(run.RunUntil(() => Text(Row0 + "/Desc") == "Report to Elder Ma"));
                Talk(Row0, 1);

                // On the report step the talk opens the award panel instead of ending.
                Assert.True(run.RunUntil(() => Host.Find("UI Root/TaskTalk/AwardObj") != null));
                // The award shows 200 experience and two wolf fangs, read from the first cloned
                // item cell.
                Assert.Equal("200", Text("UI Root/TaskTalk/Explabel"));
                Assert.Equal("x2", Text("UI Root/TaskTalk/ItemsObj/ItemObj(Clone)/Number"));
                Assert.Equal("Wolf fang", Text("UI Root/TaskTalk/ItemsObj/ItemObj(Clone)/name"));
                Assert.True(Host.Click("UI Root/TaskTalk/TaskTalk_Talk"));
                // The server gave the next main task with the submit.
                Assert.True(run.RunUntil(() => Text(Row0 + "/Name") == "Wolves at the Gate"));
                Assert.Equal("Clear Wolf Den (0/1)", Text(Row0 + "/Desc"));
            }
        }

        [Fact]
        public void The_task_screen_gives_up_an_accepted_branch_task_which_may_then_be_accepted_again()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // The task screen opens with nothing chosen, so its button reads Accept and there
                // is no cancel button.
                Assert.True(Host.Click("UI Root/MainCityFunc/Area4/task"));
                Assert.Equal("Accept", Text("UI Root/Task/OkBtnlabel"));
                Assert.Null(Host.Find("UI Root/Task/CancelBtnObj"));

                // The frames let the accepted branch list fill before its first row is tapped.
                Host.Frames(10);
                Assert.True(Host.Click("UI Root/Task/AcceptBranchTasks/0"));
                Assert.Equal("Smith Lu needs wolf fangs.", Text("UI Root/Task/Desclabel"));
                // Choosing an accepted task turns the button into Go and brings out the cancel
                // button.
                Assert.Equal("Go", Text("UI Root/Task/OkBtnlabel"));
                Assert.NotNull(Host.Find("UI Root/Task/CancelBtnObj"));

                Assert.True(Host.Click("UI Root/Task/Task_Cancel"));
                // Giving up counts as done once the not-accepted list has two entries; the task
                // comes back at index 1 and the accepted list is empty.
                Assert.True(run.RunUntil(() => TaskMgr.Instance.noAcceptBranchTasks.Count == 2));
                Assert.Equal("Fangs for the Smith", Text("UI Root/Task/BranchTasks/1/Name"));
                Assert.Empty(TaskMgr.Instance.acceptBranchTasks);
                Assert.Equal("Accept", Text("UI Root/Task/OkBtnlabel"));
                Assert.Null(Host.Find("UI Root/Task/CancelBtnObj"));
            }
        }

        [Fact]
        public void Daily_tasks_met_on_arrival_may_be_claimed_and_then_show_as_submitted()
        {
            // The reply to 15-7 names task 1522, the task claimed below.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 15, 7, new task.SubmitTaskResponse { task_id = 1522 })))
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area4/dailytask"));
                const string rows = "UI Root/DailyTask/DailyTasks/";
                // 1521 asks for a dungeon not cleared yet; 1522 for level 10, which the role has.
                Assert.Equal("Clear Training Grounds I (0/1)", Text(rows + "0/Describe"));
                // Row 0 is not met, so it offers GoTask; row 1 is met, so it has no GoTask and its
                // submitted mark is scaled to zero.
                Assert.NotNull(Host.Find(rows + "0/GoTask"));
                Assert.Null(Host.Find(rows + "1/GoTask"));
                Assert.Equal(Vector3.zero, Host.Find(rows + "1/HasSubmit").transform.localScale);
                Assert.Equal("Reach level 10.", Text(rows + "1/Describe"));

                Assert.True(Host.Click(rows + "1/GetAward"));
                // Claiming removes GetAward, scales the submitted mark to one and sets the task to
                // FINISH.
                Assert.True(run.RunUntil(() => Host.Find(rows + "1/GetAward") == null));
                Assert.Equal(Vector3.one, Host.Find(rows + "1/HasSubmit").transform.localScale);
                Assert.Equal(TaskInfo.TaskState.FINISH, TaskMgr.Instance.GetTask(1522).state);
            }
        }

        [Fact]
        public void Going_to_a_daily_tasks_dungeon_closes_the_task_screens_and_the_servers_update_makes_it_claimable()
        {
            // The server tells of the cleared dungeon after the match.
            using (GameRun run = new GameRun(server => server.Replies[(4, 88)] = new List<(int, object)>
            {
                (GameServer.Server.Id(4, 88), new pve.StartMatchResponse { match = true }),
                (GameServer.Server.Id(15, 16), new task.UpdateTaskAtuoSendResponse { info = new task.RoleTaskConditionInfo { task_id = 1521, list = { new lib.IdNumberVo { int1 = 2, int2 = 15011, int3 = 1 } } } }),
            }))
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area4/dailytask"));
                // GoTask opens the entry screen for the task's dungeon and closes the task
                // screens, so no WinTap is left.
                Assert.True(Host.Click("UI Root/DailyTask/DailyTasks/0/GoTask"));
                Assert.Null(Host.Find("UI Root/WinTap"));
                Assert.Equal("Training Grounds I", Text("UI Root/SinglePVEEnter/customName"));
                Assert.True(Host.Click("UI Root/SinglePVEEnter/SinglePVEEnter_match"));
                // Right after the match reply, an unrequested 15-16 gives task 1521 a condition of
                // 2, 15011 and 1, which brings it to COMPLETE.
                Assert.True(run.RunUntil(() => TaskMgr.Instance.GetTask(1521).state == TaskInfo.TaskState.COMPLETE));
                Assert.True(WasSent(run, 4, 88));

                // Reopening the daily screen shows row 0 as claimable, with its description
                // changed.
                Assert.True(Host.Click("UI Root/MainCityFunc/Area4/dailytask"));
                Assert.NotNull(Host.Find("UI Root/DailyTask/DailyTasks/0/GetAward"));
                Assert.Equal("Clear a training ground.", Text("UI Root/DailyTask/DailyTasks/0/Describe"));
            }
        }

        [Fact]
        public void A_task_whose_level_is_not_reached_stays_accepted_and_below_their_open_level_daily_tasks_only_show_the_hint()
        {
            using (GameRun run = new GameRun(server =>
            {
                // The role is at level 5, while task 1522 is listed in state 2 with a condition
                // holding 10.
                GameRun.Reply(server, 10, 4, new profile.GetUserInfoResponse { level = 5 });
                GameRun.Reply(server, 15, 1, new task.FindRoleTaskResponse { list = { Info(1522, 3, 2, 3, 10, 0) } });
            }))
            {
                run.EnterMainCity();
                // Because the condition is not met, the task stays ACCEPT instead of moving on.
                Assert.Equal(TaskInfo.TaskState.ACCEPT, TaskMgr.Instance.GetTask(1522).state);
                Assert.True(Host.Click("UI Root/MainCityFunc/Area4/dailytask"));
                // Below the open level the daily button only shows the tip and opens no screen.
                Assert.Contains("Daily tasks open at level 10.", Host.Show("UI Root/ObtainTips"));
                Assert.Null(Host.Find("UI Root/WinTap"));
            }
        }

        [Fact]
        public void Accepts_an_offered_experience_task_and_gives_up_another_after_asking()
        {
            // The accept reply sends task 1532 back in state 2.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 15, 3, new task.AcceptTaskResponse { info = Info(1532, 4, 2, 2, 15041, 0) })))
            {
                run.EnterMainCity();
                const string rows = "UI Root/ExpTask/ExpTasks/";
                Assert.True(Host.Click("UI Root/MainCityFunc/Area4/exptask"));
                // receiveNum moves from 2/11 to 3/11 when a task is accepted and back to 2/11 when
                // one is cancelled.
                Assert.True(run.RunUntil(() => Text("UI Root/ExpTask/receiveNum") == "2/11"));
                // 1531 accepted, 1532 and 1533 offered today.
                Assert.Equal("Hunt the boar in the woods.", Text(rows + "1/taskDesc"));
                Assert.Equal(Vector3.one, Host.Find(rows + "1/AcceptBtn").transform.localScale);

                Assert.True(Host.Click(rows + "1/AcceptBtn"));
                Assert.True(run.RunUntil(() => Text("UI Root/ExpTask/receiveNum") == "3/11"));
                // Accepting swaps the row's buttons by scale, taking AcceptBtn to zero and
                // CancleBtn to one.
                Assert.Equal(Vector3.zero, Host.Find(rows + "1/AcceptBtn").transform.localScale);
                Assert.Equal(Vector3.one, Host.Find(rows + "1/CancleBtn").transform.localScale);
                // An accepted task's award is hidden until it is cleared: no finger reaches it.
                Assert.False(Host.Click(rows + "1/AwardBtn"));
                // The refused award tap sends no 15-7.
                Assert.False(WasSent(run, 15, 7));

                Assert.True(Host.Click(rows + "0/CancleBtn"));
                Assert.NotNull(Host.Find("UI Root/ExpTaskCancle"));
                // Cancelling first opens a confirmation, and 15-11 goes out only after its Ok.
                Assert.False(WasSent(run, 15, 11));
                Assert.True(Host.Click("UI Root/ExpTaskCancle/ExpTaskCancle_Ok"));
                // The server's count replaces the one counted here; 1531 is offered again.
                Assert.True(run.RunUntil(() => Text("UI Root/ExpTask/receiveNum") == "2/11"));
                // The last active task is looked up in the static table to check its name.
                Assert.Equal("Escort the caravan", App.game.multiLangMgr.GetText(s_task_info.GetDataById(TaskMgr.Instance.activeExpTasks.Last().TaskId).name));
                Assert.Null(Host.Find("UI Root/ExpTaskCancle"));
            }
        }

        [Fact]
        public void A_free_refresh_goes_at_once_a_paid_one_shows_its_price_first_and_the_days_limit_disables_accepting()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area4/exptask"));
                // One free refresh is left; it is spent at once, with no confirmation.
                Assert.True(run.RunUntil(() => Text("UI Root/ExpTask/freeRefreshCount") == "1"));
                Assert.True(Host.Click("UI Root/ExpTask/ExpTask_Refresh"));
                Assert.True(run.RunUntil(() => Text("UI Root/ExpTask/freeRefreshCount") == "0"));
                Assert.Equal("Guard the bridge", App.game.multiLangMgr.GetText(s_task_info.GetDataById(TaskMgr.Instance.activeExpTasks[0].TaskId).name));

                Assert.True(Host.Click("UI Root/ExpTask/ExpTask_Refresh"));
                // With no free refresh left, a dialog shows a price of 20, and 15-9 has still gone
                // out only once.
                Assert.Equal("20", Text("UI Root/ExpTaskRefresh/coin"));
                Assert.Single(run.Server.Received, m => m.Id == GameServer.Server.Id(15, 9));
                Assert.True(Host.Click("UI Root/ExpTaskRefresh/ExpTaskRefresh_Ok"));
                // Only the dialog's Ok sends the second 15-9.
                Assert.True(run.RunUntil(() => SentCount(run, 15, 9) == 2));

                // The next list reply sets daily_times to 11, the limit, so the reopened screen
                // reads 11/11.
                run.Server.Replies[(15, 13)] = new List<(int, object)> { (GameServer.Server.Id(15, 13), new task.ExpListResponse { tasks = { 1532 }, daily_times = 11 }) };
                Assert.True(Host.Click("UI Root/ExpTask/ExpTask"));
                // The screen is closed, a frame passes and it is opened again, so the list is
                // fetched with the new reply.
                Host.Frames(1);
                Assert.True(Host.Click("UI Root/MainCityFunc/Area4/exptask"));
                Assert.True(run.RunUntil(() => Text("UI Root/ExpTask/receiveNum") == "11/11"));
                // At the limit the accept button's collider is disabled, so it takes no tap.
                Assert.False(Host.Find("UI Root/ExpTask/ExpTasks/1/AcceptBtn").GetComponent<BoxCollider>().enabled);
            }
        }

        [Fact]
        public void Enters_a_resource_stage_from_the_activity_list_while_entries_are_left_and_no_cooldown_runs()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                // The coin dungeons' join button of the list.
                Attend(run, "13,8");
                // Three entries left and an empty cooldown label are the state in which entering
                // is allowed.
                Assert.True(run.RunUntil(() => Text("UI Root/ResourceTask/Label_RemainTimes") == "3"));
                Assert.Equal(string.Empty, Text("UI Root/ResourceTask/Label_CoolTime"));
                // The kind's two stages: 15022 asks for level 16.
                Assert.Contains("Stamina \"8\"", Host.Show("UI Root/ResourceTask/Trans_Move"));
                Assert.Contains("Opens at level 16", Host.Show("UI Root/ResourceTask/Trans_Move"));
                Assert.True(Host.Click("UI Root/ResourceTask/Trans_Move/CopyItem(Clone)/Button_Enter"));
                // Entering the first stage sends 4-88.
                Assert.True(run.RunUntil(() => WasSent(run, 4, 88)));
                // The stage's screen goes with the town it was opened in.
                Push(4, 131, new pve.StartResponse { map_id = 15021 });
                // After the pushed 4-131 the scene state is a PveSceneState for map 15021, and the
                // resource screen is gone.
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is PveSceneState));
                Assert.Equal(15021, ((PveSceneState)App.game.sceneMgr.State).DuplicateId);
                Assert.Null(Host.Find("UI Root/ResourceTask"));
            }
        }

        [Fact]
        public void A_resource_stage_is_refused_with_no_entries_left_or_while_cooling_down()
        {
            // The entry info reports no entries left.
            using (GameRun run = new GameRun(server => GameRun.Reply(server, 4, 102, new pve.EnterResourceResponse { number = 0 })))
            {
                run.EnterMainCity();
                Attend(run, "13,8");
                Assert.True(run.RunUntil(() => Text("UI Root/ResourceTask/Label_RemainTimes") == "0"));
                Assert.True(Host.Click("UI Root/ResourceTask/Trans_Move/CopyItem(Clone)/Button_Enter"));
                // A tip is shown instead of a request.
                Assert.Contains("No entries left today.", Host.Show("UI Root/ObtainTips"));

                // The reply now gives two entries and 59 seconds of cooldown and is fetched again
                // through the activity's join button; 59 seconds reads as 01:00.
                GameRun.Reply(run.Server, 4, 102, new pve.EnterResourceResponse { number = 2, time = 59 });
                Assert.True(Host.Click("UI Root/ActivityList/activity13,8/join"));
                Assert.True(run.RunUntil(() => Text("UI Root/ResourceTask/Label_CoolTime") == "01:00"));
                Assert.True(Host.Click("UI Root/ResourceTask/Trans_Move/CopyItem(Clone)/Button_Enter"));
                Assert.Contains("The dungeon is cooling down.", Host.Show("UI Root/ObtainTips"));
                // Neither refusal sent 4-88.
                Assert.False(WasSent(run, 4, 88));
            }
        }

        [Fact]
        public void A_chapter_opened_for_the_first_time_shows_its_title_and_then_its_talk()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Attend(run, "pve,1");
                // This holds once the chapter entry frame exists.
                Assert.True(Answered(run, () => CounterpartEnterFrame.Instance != null));
                Assert.True(Host.Click("UI Root/CounterpartEnter/springList/titleItem(Clone)/button"));
                // No intro was seen yet (the server keeps no config).
                Assert.True(run.RunUntil(() => CounterpartTalk.Instance != null));
                // The title shows the chapter's number and name before the talk starts.
                Assert.Equal("Chapter I", Text("UI Root/CounterpartTalk/titleNo"));
                Assert.Equal("The Burning Cave", Text("UI Root/CounterpartTalk/titleName"));
                // The title's tween ends after three seconds and hands on to the talk.
                Assert.True(run.RunUntil(() => Text("UI Root/TaskTalk/TalkVal") == "Something stirs in the cave. Go together, or not at all."));
                // When the talk is showing, the title screen is gone.
                Assert.Null(Host.Find("UI Root/CounterpartTalk"));
            }
        }
    }
}
