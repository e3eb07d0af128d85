/*
 * Drives the side tab bar of the task window, registered as "WinTap", and switches between the
 * daily task frame and the experience task view. On Start, Init builds the tabs through
 * WinTap.Instance, locks any tab whose configured open level is above the player's level, and
 * opens the daily tab. It then clears the scene's GUI loading flag and sends
 * "CreateTaskTapFinishEvent". Each tab's event name routes clicks to WinTap_DailyTask or
 * WinTap_ExpTask, which swap the shown task frame and refresh a tab highlight effect.
 * WinTap_Close, reached also through Release and the frame's close event, closes the resource and
 * daily task frames.
 */
using UnityEngine;

namespace Seed
{
    class TaskTapFrame : GUIFrame
    {
        //*************************************************************************
        public static TaskTapFrame Instance = null;
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TaskTapFrame>("WinTap");
        }
        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WinTap", true);
        }
        //*************************************************************************
        private int openDailyTaskIndex;
        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("WinTap_Close", WinTap_Close);
            App.game.guiMgr.RegisterEvent("WinTap_DailyTask", WinTap_DailyTask);
            App.game.guiMgr.RegisterEvent("WinTap_ExpTask", WinTap_ExpTask);

            App.game.guiMgr.RegisterEvent("CreateTaskTapFinishEvent", this.CreateTaskTapFinishEvent);
            // Closing the "WinTap" frame runs the same handler as the close button.
            App.game.guiMgr.RegisterCloseEvent("WinTap", WinTap_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("WinTap_Close");
            App.game.guiMgr.UnRegisterEvent("WinTap_DailyTask");
            App.game.guiMgr.UnRegisterEvent("WinTap_ExpTask");
            App.game.guiMgr.UnRegisterEvent("CreateTaskTapFinishEvent");
            App.game.guiMgr.UnRegisterCloseEvent("WinTap");
        }
        public override void Start()
        {
            base.Start();
            this.Init();
        }

        public override void Update()
        {
            base.Update();
        }

        /// <summary>
        /// Closes the resource task frame if it is registered. When the daily task frame is
        /// registered, it also closes that frame, sets the "dailytask" menu counter to 0, and
        /// closes and unregisters this tab frame.
        /// </summary>
        void WinTap_Close(string msg)
        {
            Debuger.LogError("close !!");
            if (App.game.guiMgr.getFrame("ResourceTask") != null)
            {
                ResourceTaskFrame.Instance.ResourceTask_Close();
            }
            if (App.game.guiMgr.getFrame("DailyTask") != null)
            {
                TaskDailyFrame.Instance.DailyTask_Close();
                App.game.localUserData.menuMgr.SetMenuInfoNum("dailytask", 0);
                App.game.guiMgr.CloseFrame("WinTap");
                UnRegister();
            }
        }

        /// <summary>
        /// Public entry for closing from outside; it takes the same path as the close event, with
        /// an empty message.
        /// </summary>
        public void Release()
        {
            WinTap_Close(string.Empty);
        }

        /// <summary>
        /// Handler for the event that Init sends; it does nothing itself.
        /// </summary>
        void CreateTaskTapFinishEvent(string msg)
        {
        }

        /// <summary>
        /// Opens the daily task tab. The level from config "open_dailytask_lv" is parsed with
        /// int.Parse on every click; below that level, a localized hint with the level is shown and
        /// nothing else changes. Otherwise the resource frame is unregistered if present, the tab
        /// view is activated with 0, and the daily frame is registered, shown and refreshed, in
        /// that order.
        /// </summary>
        void WinTap_DailyTask(string msg)
        {
            int levelLimit = int.Parse(SysDef.GetConfig("open_dailytask_lv"));
            if(levelLimit > App.game.localUserData.Level)
            {
                string resultHintString = App.game.multiLangMgr.GetText("hint_open_dailytask", levelLimit.ToString());
                ObtainTipsFrame.AddStringTip(resultHintString);
                return;
            }

            if (App.game.guiMgr.getFrame("ResourceTask") != null)
            {
                App.game.guiMgr.UnRegisterFrame("ResourceTask", false);
            }
            WinTap.Instance.OnActive(0);
            TaskDailyFrame.Register();
            App.game.guiMgr.ShowFrame("DailyTask");
            TaskDailyFrame.Instance.RefreshDailyFrame();
            this.RefreshTabEffect(1);
        }

        /// <summary>
        /// Opens the experience task view. It closes the daily frame if present, updates the effect
        /// on tab 1 and sends the enter-resource message; no resource frame is opened here.
        /// </summary>
        void WinTap_ExpTask(string msg)
        {
            if (App.game.guiMgr.getFrame("DailyTask") != null)
            {
                TaskDailyFrame.Instance.DailyTask_Close();
            }

            WinTap.Instance.OnActive(0);

            this.RefreshTabEffect(0);

            MsgTask.SendEnterResource();
        }

        /// <summary>
        /// Builds two tabs, experience at index 0 and daily at index 1, with the same lock logic as
        /// Init, then opens the experience tab.
        /// </summary>
        void InitOriginal()
        {

            int from = 0, to = 2;
            WinTap.Instance.CreateItem(to);
            string[] itemNameArray = { "tapExpTask", "tapDailyTask" };
            string[] titleNameArray = { "task_exp_task_title", "task_daily_task_title" };
            string[] eventNameArray = { "WinTap_ExpTask", "WinTap_DailyTask" };
            string[] spriteNameArray = { "left_tab_icon_jyrw", "left_tab_icon_rcrw" };
            // An empty entry means no level requirement, so the experience tab uses level 0.
            string[] openLevel = { string.Empty, "open_dailytask_lv" };
            UIWinTapItem tb = null;
            string sName = string.Empty;
            int level = 0;
            for (int i = from; i < to; i++)
            {
                tb = WinTap.Instance.GetTapItem(i);
                tb.name = itemNameArray[i];

                sName = App.game.multiLangMgr.GetText(titleNameArray[i]);
                if (!string.IsNullOrEmpty(openLevel[i]))
                {
                    level = int.Parse(SysDef.GetConfig(openLevel[i]));
                }
                else
                {
                    level = 0;
                }
                if (level > App.game.localUserData.Level)
                {
                    string hint = App.game.multiLangMgr.GetText("level_open_lock", level.ToString());
                    WinTap.Instance.SetLock(i, true, hint);
                    sName = string.Empty;
                }
                else
                {
                    WinTap.Instance.SetLock(i, false, string.Empty);
                }

                WinTap.Instance.SetTapItemInfo(i, eventNameArray[i], sName, spriteNameArray[i], level);
                WinTap.Instance.SetEffect(i, false);
            }

            if (to > 0)
            {
                WinTap_ExpTask(string.Empty);
            }
            App.game.sceneMgr.GUILoaing = false;
            App.game.guiMgr.sendEvnet("CreateTaskTapFinishEvent", string.Empty);
        }

        /// <summary>
        /// Builds the single daily task tab at index 0. Index i lines up across the five arrays, so
        /// adding a tab means adding one entry to each array and raising to.
        /// </summary>
        void Init()
        {
            int from = 0, to = 1;
            WinTap.Instance.CreateItem(to);
            string[] itemNameArray = {"tapDailyTask" };
            string[] titleNameArray = {"task_daily_task_title" };
            string[] eventNameArray = { "WinTap_DailyTask" };
            string[] spriteNameArray = { "left_tab_icon_rcrw" };
            string[] openLevel = {"open_dailytask_lv" };
            UIWinTapItem tb = null;
            string sName = string.Empty;
            int level = 0;
            for (int i = from; i < to; i++)
            {
                tb = WinTap.Instance.GetTapItem(i);
                tb.name = itemNameArray[i];

                sName = App.game.multiLangMgr.GetText(titleNameArray[i]);
                if (!string.IsNullOrEmpty(openLevel[i]))
                {
                    level = int.Parse(SysDef.GetConfig(openLevel[i]));
                }
                else
                {
                    level = 0;
                }
                // A locked tab gets an empty title and the "level_open_lock" hint with the
                // required level; an open tab has its lock cleared.
                if (level > App.game.localUserData.Level)
                {
                    string hint = App.game.multiLangMgr.GetText("level_open_lock", level.ToString());
                    WinTap.Instance.SetLock(i, true, hint);
                    sName = string.Empty;
                }
                else
                {
                    WinTap.Instance.SetLock(i, false, string.Empty);
                }

                WinTap.Instance.SetTapItemInfo(i, eventNameArray[i], sName, spriteNameArray[i], level);
                // Effects start off, and RefreshTabEffect switches them later.
                WinTap.Instance.SetEffect(i, false);
            }

            // With at least one tab, the daily tab is opened straight away, which also runs its
            // level check.
            if (to > 0)
            {
                WinTap_DailyTask(string.Empty);
            }
            // GUILoaing is cleared only after the tabs are built and the first tab is opened.
            App.game.sceneMgr.GUILoaing = false;
            App.game.guiMgr.sendEvnet("CreateTaskTapFinishEvent", string.Empty);
        }

        /// <summary>
        /// clickIndex 0 checks for a completed daily task and sets the effect on tab 1. Any other
        /// value checks for a completed experience task and sets the effect on tab 0.
        /// </summary>
        public void RefreshTabEffect(int clickIndex)
        {
            if(clickIndex == 0)
            {
                if(TaskMgr.Instance.HasCompleteDailyTask())
                {
                    WinTap.Instance.SetEffect(1, true);
                }
                else
                {
                    WinTap.Instance.SetEffect(1, false);
                }
            }
            else
            {
                if(TaskMgr.Instance.HasCompleteExpTask())
                {
                    WinTap.Instance.SetEffect(0, true);
                }
                else
                {
                    WinTap.Instance.SetEffect(0, false);
                }
            }
        }
    }

}
