/*
 * Shows a level-ranking activity panel. Register builds the frame, RegisterEvents publishes
 * Instance and wires the instruction and close buttons, and closing unregisters the frame and
 * brings the activity list back. Callers fill the panel through setInfo, addRankItem,
 * setSelfRankItem and setRemainTime. Each of these forwards to ActivityLevelRank.Instance, so that
 * view must be live before they are called, or they throw NullReferenceException. Once
 * setRemainTime has an end stamp, Update refreshes the countdown every frame until the end time
 * passes.
 */
using System;
using UnityEngine;

using ProtoBuf.Meta;


namespace Seed
{
    //activity
    internal class ActivityLevelRankFrame : GUIFrame
    {  

        public ActivityLevelRankFrame()
        {
        
        }

        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegisteEvents, so it is null whenever the frame's
        /// events are not registered.
        /// </summary>
        public static ActivityLevelRankFrame Instance = null;

        /*********************
         * Register and UnRegister
         * ********************/
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ActivityLevelRankFrame>("ActivityLevelRank");
 
            // Registering always shows the frame at once.
            App.game.guiMgr.ShowFrame("ActivityLevelRank", false);
        }


        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ActivityLevelRank", false);
        }



        /**********************
         *  Frame status
         *  ********************/
        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ActivityLevelRank_instruction", new GUIMgr.ButtonEvent(ActivityLevelRank_instruction));
            App.game.guiMgr.RegisterEvent("ActivityLevelRank_close", new GUIMgr.ButtonEvent(ActivityLevelRank_close));


        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ActivityLevelRank_instruction");
            App.game.guiMgr.UnRegisterEvent("ActivityLevelRank_close");
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
            // Passes no argument, so this only refreshes the text after a non-zero end stamp has
            // started the countdown, and does nothing before that.
            setRemainTime();
        }

        private void ActivityLevelRank_instruction(string msg)
        {
            #region 活动说明面板
            // Opens the instruction panel on top while this frame stays registered and open.
            ActivityRewardInstructionFrame.Register();
            #endregion
        }

        private void ActivityLevelRank_close(string msg)
        {
            // Closes the view first and then unregisters, the same order ActivityFrame.closeFrame
            // uses.
            App.game.guiMgr.CloseFrame("ActivityLevelRank");
            UnRegister();
            #region 显示上一层frame
            // Returns to the activity list if it is still registered.
            if (ActivityListFrame.Instance != null)
            {
                ActivityListFrame.Instance.showFrame(true);
            }
            #endregion
        }

        public void setInfo(string instruction, string activityTime)
        {
            ActivityLevelRank.Instance.setActivityInstruction(instruction);
            ActivityLevelRank.Instance.setActivityTime(activityTime);
        }

        /// <summary>
        /// Keeps its default value until a non-zero stamp arrives, and startCountDown stops it from
        /// being read before then.
        /// </summary>
        System.DateTime activityEndTime;
        bool startCountDown = false;
        /// <summary>
        /// Works like ActivityFrame.setRemainTime: call it once with an end stamp, after which
        /// Update refreshes it each frame and shows zeros once the end time has passed.
        /// </summary>
        public void setRemainTime(int endTime = 0)
        {
            if (endTime != 0)
            {
                activityEndTime = TimeMgr.FormatStamp(endTime);
                startCountDown = true;
            }

            if (startCountDown)
            {
                if (App.game.timeMgr.NowEarlierThanIt(activityEndTime))
                {
                    // The difference is negative before the end time, hence Abs on each part.
                    TimeSpan dt = App.game.timeMgr.DtResult.Subtract(activityEndTime);
                    ActivityLevelRank.Instance.setRemainTime(App.game.multiLangMgr.GetText("21000086", new string[] { Mathf.Abs(dt.Days).ToString(), Mathf.Abs(dt.Hours).ToString(), Mathf.Abs(dt.Minutes).ToString() }));
                }
                else
                {
                    // Clearing the flag means zeros are written once and refreshing stops until a
                    // new non-zero stamp restarts it.
                    startCountDown = false;
                    ActivityLevelRank.Instance.setRemainTime(App.game.multiLangMgr.GetText("21000086", new string[] { "0", "0", "0" }));
                }
            }
        }

        /// <summary>
        /// Rank, name and level pass through unchanged to the view's addRnakItem, with no sorting
        /// or checking here.
        /// </summary>
        public void addRankItem(int rank, string name ,int level)
        {
            ActivityLevelRank.Instance.addRnakItem(rank, name, level);
        }

        /// <summary>
        /// When ranking is omitted, an empty string is passed through as is.
        /// </summary>
        public void setSelfRankItem(int rank, string name ,int level, string ranking = "")
        {
            ActivityLevelRank.Instance.setSelfRankItem(rank, name, level, ranking);
        }
    }


}
