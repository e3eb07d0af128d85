/*
 * Runs a task dialogue panel as a queue of dialogue ids, and in a second mode a task reward panel.
 * Callers queue ids with AddTalk, normally after ClearTalks, then call InitTalk, which shows the
 * first line. Each later "TaskTalk_Talk" event or frame close shows the next line. When the queue
 * is used up, finishTalk runs and the frame closes. InitAward instead switches to Award mode and
 * fills the reward view from the task table, so the next talk event ends the award flow through
 * TaskMgr. Every method here writes to the view through the TaskTalk.Instance singleton.
 */
using System.Collections;
using UnityEngine;

namespace Seed
{
    class TaskTalkFrame : GUIFrame
    {
        /// <summary>
        /// Chooses what TaskTalk_Talk does: Talk moves through the queue, and Award finishes the
        /// reward step.
        /// </summary>
        public enum TaskType
        {
            Talk = 1,
            Award = 2,
        }
        public delegate void deleFinishTalk();

        /// <summary>
        /// Invoked with no arguments when the dialogue runs past its last line or is skipped, just
        /// before the frame closes; if it is null, nothing is called.
        /// </summary>
        public TaskTalkFrame.deleFinishTalk finishTalk;

        /// <summary>
        /// Dialogue ids in display order, boxed in a non-generic ArrayList and unboxed with an
        /// (int) cast when read; AddTalk is the only shown way to add to it.
        /// </summary>
        ArrayList talkIdList = new ArrayList();
        /// <summary>
        /// Index of the next dialogue to show; it equals talkIdList.Count once the last line has
        /// been shown, which TaskTalk_Talk treats as the end.
        /// </summary>
        int talkIndex;
        /// <summary>
        /// Raw npcIcon of the last shown speaker, not the resolved texture name, so portraits
        /// change only when the speaker changes; ClearTalks resets it to empty.
        /// </summary>
        string lastCharacterIcon = string.Empty;

        public bool isCompleteTaskTalk = false;

        TaskType taskType = TaskType.Talk;
        //*************************************************************************
        public static TaskTalkFrame Instance = null;
        /// <summary>
        /// Registers this frame class under the name "TaskTalk"; UnRegister removes it by the same
        /// name.
        /// </summary>
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TaskTalkFrame>("TaskTalk");
        }
        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TaskTalk");
        }
        //*************************************************************************
        public override void RegisterEvents()
        {
            // Instance is set here, so it is only non-null between RegisterEvents and
            // UnRegisteEvents.
            Instance = this;
            App.game.guiMgr.RegisterEvent("TaskTalk_Talk", TaskTalk_Talk);
            App.game.guiMgr.RegisterEvent("TaskTalk_Skip", TaskTalk_Skip);
            // Closing the frame goes to the same handler as a tap, so a close advances or finishes
            // the dialogue like a click.
            App.game.guiMgr.RegisterCloseEvent("TaskTalk", TaskTalk_Talk);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("TaskTalk_Talk");
            App.game.guiMgr.UnRegisterEvent("TaskTalk_Skip");
            App.game.guiMgr.UnRegisterCloseEvent("TaskTalk");
        }
        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }
        /// <summary>
        /// Handles a tap. In Talk mode it shows the next queued line or ends the dialogue, and in
        /// Award mode it closes and reports the award end. Example with queue [11, 12]: InitTalk
        /// shows 11 and sets the index to 1, a tap shows 12 and sets it to 2, and the next tap
        /// finds index == Count, so it calls finishTalk and closes.
        /// </summary>
        private void TaskTalk_Talk(string msg)
        {
            if (this.taskType == TaskType.Talk)
            {
                if (this.talkIndex == this.talkIdList.Count)
                {
                    if (this.finishTalk != null)
                    {
                        this.finishTalk();
                    }
                    this.close();
                    return;
                }
                s_task_dialogue_info.s_task_dialogue_info_data talkData = s_task_dialogue_info.GetDataById((int)this.talkIdList[this.talkIndex]);

                // The portrait is only touched when the speaker changes; consecutive lines from
                // the same speaker leave both sprites as they are.
                if (talkData.npcIcon != this.lastCharacterIcon)
                {
                    string character = string.Empty;
                    // "0" picks the local player's career portrait for Career 1 to 4; any other
                    // career leaves the texture name empty.
                    if ("0" == talkData.npcIcon)
                    {
                        switch (App.game.localUserData.Career)
                        {
                            case 1:
                                character = "hou";
                                break;
                            case 2:
                                character = "yaohu";
                                break;
                            case 3:
                                character = "yutu";
                                break;
                            case 4:
                                character = "kuangniu";
                                break;
                            default:
                                break;
                        }
                    }
                    else if ("-1" == talkData.npcIcon)
                    { 
                        // "-1" picks the career's "_80" texture instead, with the same empty name
                        // for careers outside 1 to 4.
                        switch (App.game.localUserData.Career)
                        {
                            case 1:
                                character = "hou_80";
                                break;
                            case 2:
                                character = "hu_80";
                                break;
                            case 3:
                                character = "tu_80";
                                break;
                            case 4:
                                character = "niu_80";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Any other value is used directly as the texture name.
                        character = talkData.npcIcon;
                    }
                    this.lastCharacterIcon = talkData.npcIcon;
                    // Speakers alternate sides. If the left portrait is hidden, the new speaker
                    // goes left and the right is hidden; otherwise the new speaker goes right and
                    // the left is hidden. After ClearTalks both are hidden, so the first speaker
                    // appears on the left.
                    if (TaskTalk.Instance.LeftSprite.gameObject.activeSelf == false)
                    {
                        TaskTalk.Instance.LeftSprite.gameObject.SetActive(true);
                        TaskTalk.Instance.LeftSprite.SetTexture(character);
                        TaskTalk.Instance.RightSprite.gameObject.SetActive(false);
                    } 
                    else
                    {
                        TaskTalk.Instance.RightSprite.gameObject.SetActive(true);
                        TaskTalk.Instance.RightSprite.SetTexture(character);
                        TaskTalk.Instance.LeftSprite.gameObject.SetActive(false);
                    }
                }
                
                // The index advances before the text is set, so after showing line n it already
                // points at line n+1.
                this.talkIndex++;            
                TaskTalk.Instance.TalkVal.text = App.game.multiLangMgr.GetText(talkData.dialogueId);

                App.game.sceneMgr.soundManager.PlaySound(talkData.sound, SoundManager.SOUND_PLAY_MODE.PREEMPT);
            }
            else if(this.taskType == TaskType.Award)
            {
                // In Award mode the tap closes and unregisters the frame before TaskMgr is told,
                // passing the id at the current queue index.
                App.game.guiMgr.CloseFrame("Task");
                UnRegister();
                TaskMgr.Instance.GetAwardEnd((int)this.talkIdList[this.talkIndex]);

            }
        }

        /// <summary>
        /// Skipping ends the dialogue at once and fires finishTalk just as reaching the end would.
        /// </summary>
        private void TaskTalk_Skip(string msg)
        {
            if (this.finishTalk != null)
            {
                this.finishTalk();
            }
            this.close();
        }

        /// <summary>
        /// Closes the frame named "Task" and unregisters the "TaskTalk" name.
        /// </summary>
        public void close()
        {
            App.game.guiMgr.CloseFrame("Task");
            UnRegister();
        }

        /// <summary>
        /// Appends an id to the queue; nothing on screen changes until InitTalk or the next tap.
        /// </summary>
        public void AddTalk(int Id)
        {
            this.talkIdList.Add(Id);
        }

        /// <summary>
        /// Resets the queue, the index, both portraits and the remembered speaker, so a new
        /// dialogue starts with its first speaker on the left; call it before queueing a new
        /// dialogue.
        /// </summary>
        public void ClearTalks()
        {
            this.talkIdList.Clear();
            this.talkIndex = 0;
            TaskTalk.Instance.LeftSprite.gameObject.SetActive(false);
            TaskTalk.Instance.RightSprite.gameObject.SetActive(false);
            this.lastCharacterIcon = string.Empty;
        }

        /// <summary>
        /// Starts a dialogue by setting Talk mode and index 0. An empty queue closes and
        /// unregisters at once; otherwise the first line is shown with the talk view on and the
        /// award view off.
        /// </summary>
        public void InitTalk()
        {
            this.taskType = TaskType.Talk;
            this.talkIndex = 0;
            if (this.talkIdList.Count == 0)
            {
                App.game.guiMgr.CloseFrame("Task");
                UnRegister();
                return;
            }
            s_task_dialogue_info.s_task_dialogue_info_data talkData = s_task_dialogue_info.GetDataById((int)this.talkIdList[this.talkIndex]);

            // If the first id has no table row, nothing is shown and talkIndex stays 0.
            if (talkData != null)
            {
                TaskTalk.Instance.TalkObj.SetActive(true);
                TaskTalk.Instance.AwardObj.SetActive(false);

                // Same speaker check, portrait choice and left/right alternation as in
                // TaskTalk_Talk.
                if (talkData.npcIcon != this.lastCharacterIcon)
                {
                    string character = string.Empty;
                    if ("0" == talkData.npcIcon)
                    {
                        switch (App.game.localUserData.Career)
                        {
                            case 1:
                                character = "hou";
                                break;
                            case 2:
                                character = "yaohu";
                                break;
                            case 3:
                                character = "yutu";
                                break;
                            case 4:
                                character = "kuangniu";
                                break;
                            default:
                                break;
                        }
                    }
                    else if ("-1" == talkData.npcIcon)
                    {
                        switch (App.game.localUserData.Career)
                        {
                            case 1:
                                character = "hou_80";
                                break;
                            case 2:
                                character = "hu_80";
                                break;
                            case 3:
                                character = "tu_80";
                                break;
                            case 4:
                                character = "niu_80";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        character = talkData.npcIcon;
                    }
                    this.lastCharacterIcon = talkData.npcIcon;
                    if (TaskTalk.Instance.LeftSprite.gameObject.activeSelf == false)
                    {
                        TaskTalk.Instance.LeftSprite.gameObject.SetActive(true);
                        TaskTalk.Instance.LeftSprite.SetTexture(character);
                        TaskTalk.Instance.RightSprite.gameObject.SetActive(false);
                    } 
                    else
                    {
                        TaskTalk.Instance.RightSprite.gameObject.SetActive(true);
                        TaskTalk.Instance.RightSprite.SetTexture(character);
                        TaskTalk.Instance.LeftSprite.gameObject.SetActive(false);
                    }
                }
                
                this.talkIndex++;
                TaskTalk.Instance.TalkVal.text = App.game.multiLangMgr.GetText(talkData.dialogueId);
                
                App.game.sceneMgr.soundManager.PlaySound(talkData.sound, SoundManager.SOUND_PLAY_MODE.PREEMPT);
            }
        }

        /// <summary>
        /// Switches to Award mode and fills the reward view for taskId. It hides both side
        /// portraits, sets a middle portrait from the player's career and always writes exp and
        /// gold. The honor and coin rows are shown only when their value is above zero.
        /// </summary>
        public void InitAward(int taskId)
        {
            this.taskType = TaskType.Award;
            TaskTalk.Instance.AwardObj.SetActive(true);
            TaskTalk.Instance.TalkObj.SetActive(false);

            TaskTalk.Instance.LeftSprite.gameObject.SetActive(false);
            TaskTalk.Instance.RightSprite.gameObject.SetActive(false);


            string resultMiddleIcon = string.Empty;
            switch (App.game.localUserData.Career)
            {
                case 1:
                    resultMiddleIcon = "hou";
                    break;
                case 2:
                    resultMiddleIcon = "yaohu";
                    break;
                case 3:
                    resultMiddleIcon = "yutu";
                    break;
                case 4:
                    resultMiddleIcon = "kuangniu";
                    break;
                default:
                    break;
            }
            // Careers outside 1 to 4 pass an empty texture name.
            TaskTalk.Instance.MiddleSprite.SetTexture(resultMiddleIcon);

            s_task_info.s_task_info_data taskData = s_task_info.GetDataById(taskId);

            TaskTalk.Instance.Explabel.text = taskData.rewardExp.ToString();
            TaskTalk.Instance.Moneylabel.text = taskData.rewardGold.ToString();

            if (taskData.rewardEssence > 0)
            {
                TaskTalk.Instance.HonorObj.SetActive(true);
                TaskTalk.Instance.Honorlabel.text = taskData.rewardEssence.ToString();
            }
            else
            {
                TaskTalk.Instance.HonorObj.SetActive(false);
            }

            if (taskData.rewardBuleDiamond > 0)
            {
                TaskTalk.Instance.CoinObj.SetActive(true);
                TaskTalk.Instance.Coinlabel.text = taskData.rewardBuleDiamond.ToString();
            }
            else
            {
                TaskTalk.Instance.CoinObj.SetActive(false);
            }

            // rewardItem holds comma-separated entries, each "itemId|count". For example,
            // "1001|2,1002|5" builds two award items: item 1001 with count 2 and item 1002 with
            // count 5.
            if (!string.IsNullOrEmpty(taskData.rewardItem))
            {
                TaskTalk.Instance.ItemsObj.SetActive(true);
                string[] resultItems = taskData.rewardItem.Split(',');
                // Slots are created for the entry count before the loop fetches them by index.
                TaskTalk.Instance.CreateAwardItems(resultItems.Length);

                TaskAwardItem tai = null;
                s_item_info.s_item_info_data sid = null;

                for (int i = 0; i < resultItems.Length; ++i)
                {
                    string[] detailItem = resultItems[i].Split('|');
                    tai = TaskTalk.Instance.GetAwardItem(i);
                    // Convert.ToInt32 throws FormatException when the id or count part is not a
                    // number.
                    sid = s_item_info.GetDataById(System.Convert.ToInt32(detailItem[0]));
                    tai.SetIcon(sid.icon);
                    tai.SetNum(System.Convert.ToInt32(detailItem[1]));
                    tai.name.text = App.game.multiLangMgr.GetText(sid.name);
                }
            }
            else
            {
                // With no items, zero slots are requested and the items area is hidden.
                TaskTalk.Instance.CreateAwardItems(0);
                TaskTalk.Instance.ItemsObj.SetActive(false);
            }
        }
    }
}
