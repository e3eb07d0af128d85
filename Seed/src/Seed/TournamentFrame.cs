/*
 * Main tournament screen: it handles matchmaking start and cancel, rank-reward and rule pop-ups,
 * claiming daily rewards, and two on-screen timers. Update drives UpdateTime each frame, which
 * counts the activity countdown down and, while matching, the elapsed match time up;
 * TimePausedEvent applies the length of a pause to both. UnRegisteEvents also destroys the
 * tournament manager, so closing the frame ends its lifetime.
 */
using UnityEngine;
using System;
using Boomlagoon.JSON;

namespace Seed
{
    class TournamentFrame : GUIFrame
    {		
        public static TournamentFrame Instance = null;

        #region Register&UnRegister
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TournamentFrame>("Tournament");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Tournament");
        }
        #endregion//Register&UnRegister

        #region Events
        public override void RegisterEvents()
        {
            Instance = this;

            App.game.guiMgr.RegisterEvent("Tournament_Close", Tournament_Close);
            App.game.guiMgr.RegisterEvent("Tournament_RankReward", Tournament_RankReward);
            App.game.guiMgr.RegisterEvent("Tournament_RewardRule", Tournament_RewardRule);
            App.game.guiMgr.RegisterEvent("Tournament_Matching", Tournament_Matching);
            App.game.guiMgr.RegisterEvent("Tournament_CancelMatching", Tournament_CancelMatching);
            App.game.guiMgr.RegisterEvent("Tournament_GetDayReward", Tournament_GetDayReward);
            App.game.guiMgr.RegisterCloseEvent("Tournament", Tournament_Close);
            App.game.timeMgr.RegisterTimePausedEvent(TimePausedEvent);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;

            App.game.guiMgr.UnRegisterEvent("Tournament_Close");
            App.game.guiMgr.UnRegisterEvent("Tournament_RankReward");
            App.game.guiMgr.UnRegisterEvent("Tournament_RewardRule");
            App.game.guiMgr.UnRegisterEvent("Tournament_Matching");
            App.game.guiMgr.UnRegisterEvent("Tournament_CancelMatching");
            App.game.guiMgr.UnRegisterEvent("Tournament_GetDayReward");
            App.game.guiMgr.UnRegisterCloseEvent("Tournament");
            App.game.timeMgr.UnRegisterTimePausedEvent(TimePausedEvent);

            // Destroys the tournament manager together with the frame; rank reward lookups need it
            // while the frame is registered.
            TournamentMgr.DestoryTournamentMgr();
        }

        /// <summary>
        /// '关闭'界面
        /// </summary>
        public void CloseDialog()
        {
            // Cancels a running match before closing so the server gets the stop request.
            if (isMatching)
            {
                Tournament_CancelMatching(string.Empty);
            }

            App.game.guiMgr.CloseFrame("Tournament");
            UnRegister();
        }
        #endregion//Events

        /// <summary>
        /// Seconds spent matching; counts up in UpdateTime and is reset to 0 by SetMatchingState.
        /// </summary>
        public float matchTime = 0f;
        /// <summary>
        /// Set as soon as the request is sent, not when the server answers.
        /// </summary>
        private bool isMatching = false;
        private float activityCountdownTime = 0f;
        /// <summary>
        /// Zero-based index of the last reward clicked, kept for GetDayReward.
        /// </summary>
        private int dayRewardId = 0;
        #region 系统函数
        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();

            UpdateTime();
        }

        private void Tournament_Close(string msg)
        {
            CloseDialog();
        }

        private void Tournament_RankReward(string msg)
        {
            TournamentRankRewardListFrame.Register(true);
            TournamentRankRewardListFrame.Instance.Init(TournamentMgr.Instance.MyGroupId);
        }

        private void Tournament_RewardRule(string msg)
        {
            ExceedLimitHintFrame.Register(true);
            ExceedLimitHintFrame.Instance.Init(App.game.multiLangMgr.GetText(700696));                            
        }

        private void Tournament_Matching(string msg)
        {
            MsgTournament.SendContestMatch(true);
            isMatching = true;
        }

        private void Tournament_CancelMatching(string msg)
        {
            MsgTournament.SendContestMatch(false);
            isMatching = false;
        }

        public void SetMatchingState(int needTime)
        {
            // When matching, shows the estimated wait and restarts the elapsed timer from 0.
            Tournament.Instance.SetMatchingButton(isMatching);
            if (isMatching)
            {
                Tournament.Instance.matchingNeedTimeLab.text = TimeMgr.SecondToHHMMSS(needTime, ":");
                matchTime = 0f;
            }
        }

        private void Tournament_GetDayReward(string msg)
        {
            // The message is a zero-based item index; the server gets it plus one, so message 2
            // sends reward 3, and GetDayReward later marks item 2 as claimed.
            int rewardId = int.Parse(msg);
            dayRewardId = rewardId;
            MsgTournament.SendContestReward(dayRewardId + 1);          
        }

        public void GetDayReward()
        {
            Tournament.Instance.dayRewardItem[dayRewardId].UpdateState(TournamentUIInfo.DayReward.Type.geted);
        }

        public void SetActivityTime(int time)
        {
            activityCountdownTime = time;
        }

        //逐帧运行
        private void UpdateTime()
        {
            // The label shows the value before this frame's decrement, truncated to whole seconds:
            // 59.9 shows as 59.
            Tournament.Instance.activityTimeLab.text = TimeMgr.SecondToHHMMSS((int)activityCountdownTime, ":");

            activityCountdownTime -= Time.deltaTime;
            // Clamped so the countdown stays at 0 once it runs out.
            if (activityCountdownTime < 0f)
            {
                activityCountdownTime = 0f;
            }

            if (!isMatching)
            {
                return;
            }

            // Elapsed match time is shown and advanced only while matching.
            Tournament.Instance.matchingUsedTimeLab.text = TimeMgr.SecondToHHMMSS((int)matchTime, ":");
            matchTime += Time.deltaTime;
        }

        //暂停时间
        private void TimePausedEvent(TimeSpan pausedTime)
        {
            float t = activityCountdownTime;
            // Pause time is removed from the countdown and clamped: 100 s left and a 30 s pause
            // leave 70, a 120 s pause leaves 0.
            t -= TimeMgr.TransTimeSpanToSeconds(pausedTime);
            if (t < 0f)
            {
                t = 0f;
            }
            activityCountdownTime = t;

            if (!isMatching)
            {
                return;
            }
            float t1 = matchTime;
            // While matching, the pause counts as elapsed match time, so the match clock does not
            // fall behind.
            t1 += TimeMgr.TransTimeSpanToSeconds(pausedTime);
            matchTime = t1;
        }
        #endregion//系统函数
    }
}
