/*
 * Shows the chaos battle page and keeps two clocks. Init fills the page from ChaosPageResponse and
 * starts the time-left countdown; Update lowers that countdown each frame and, while matching,
 * counts the wait up. The match and cancel buttons only send a matching request with true or
 * false, and SetMatching switches the button and the clock.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The chaos battle screen ("MultiFightEnter"): the time left to join, the chests, the ranking,
    /// the kill news, the player's own line, and the match button with its wait clock.
    /// </summary>
    class MultiFightEnterFrame : GUIFrame
    {
        public static MultiFightEnterFrame Instance = null;

        /// <summary>
        /// Seconds left to join, counted down in Update while above 0.
        /// </summary>
        private float remainTime;
        /// <summary>
        /// Seconds spent matching, reset to 0 by every SetMatching call.
        /// </summary>
        private float matchTime;
        private bool matching;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<MultiFightEnterFrame>("MultiFightEnter");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("MultiFightEnter", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("MultiFightEnter");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("MultiFightEnter_Match", msg => MsgPVP.SendChaosMatch(true));
            App.game.guiMgr.RegisterEvent("MultiFightEnter_Cancel", msg => MsgPVP.SendChaosMatch(false));
            App.game.guiMgr.RegisterCloseEvent("MultiFightEnter", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("MultiFightEnter_Match");
            App.game.guiMgr.UnRegisterEvent("MultiFightEnter_Cancel");
            App.game.guiMgr.UnRegisterCloseEvent("MultiFightEnter");
        }

        public override void Update()
        {
            base.Update();
            // Once the count drops to 0 or below, the label keeps its last text. At 0.3 left and a
            // 0.5 frame, it becomes -0.2, shows (int)-0.2 = 0, and then stops updating.
            if (remainTime > 0f)
            {
                remainTime -= Time.deltaTime;
                // The cast drops the fraction, so 59.7 seconds shows as 59.
                MultiFightEnter.Instance.setActivityRemainTime(CommonTools.FormatTime((int)remainTime));
            }
            if (matching)
            {
                matchTime += Time.deltaTime;
                MultiFightEnter.Instance.setMatchTime(CommonTools.FormatTime((int)matchTime));
            }
        }

        public void Init(pvp.ChaosPageResponse res)
        {
            MultiFightEnter view = MultiFightEnter.Instance;
            view.setRoleDiamond(App.game.localUserData.Diaminds_Blue);
            remainTime = res.remain_time;
            view.setActivityRemainTime(CommonTools.FormatTime(res.remain_time));
            view.setRewardScore(res.score_reward);
            view.setRewardFight(res.fight_reward);
            // Ranks are numbered from 1 in list order, and the row whose role_id equals the local
            // UserID is flagged as the player's own.
            for (int i = 0; i < res.ranks.Count; i++)
            {
                pvp.ChaosPageResponse.ChaosRole role = res.ranks[i];
                view.addRankItem(i + 1, role.nickname, role.score, role.kills, role.role_id == App.game.localUserData.UserID);
            }
            foreach (pvp.ChaosPageResponse.News news in res.news)
            {
                // The numbered text takes the killer and the dead as its arguments.
                view.addNewsItem(App.game.multiLangMgr.GetText(880181, news.killer, news.dead));
            }
            view.SetMyRank(res.rank, App.game.localUserData.Nickname, res.score, res.kills);
            // Called last, so a page saying the player is already matching shows the cancel button
            // with the wait clock at 0.
            SetMatching(res.matching);
        }

        /// <summary>
        /// Matching shows the cancel button and starts the wait clock from zero.
        /// </summary>
        public void SetMatching(bool match)
        {
            matching = match;
            matchTime = 0f;
            MultiFightEnter.Instance.setButtonMatch(!match);
            MultiFightEnter.Instance.setMatchTime(CommonTools.FormatTime(0));
        }
    }
}
