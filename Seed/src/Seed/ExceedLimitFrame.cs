/*
 * Shows the exceed-limit challenge from data that ExceedLimitMgr already holds. Start fills in the
 * boss name, the player's row, the ranking and the attack count once. Update then counts a local
 * copy of the time left down to zero and redraws it once a second. Go closes the frame and then
 * asks to enter the fight, but only while an attack is left. Unregistering the events clears the
 * manager's data.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The exceed-limit challenge: the boss, the damage ranking, the player's own row, the
    /// attacks left and the time left, counted down here. Go enters the fight while an attack is
    /// left.
    /// </summary>
    class ExceedLimitFrame : GUIFrame
    {
        /// <summary>
        /// Set while the frame's events are registered and null after, so other code must check it
        /// before use.
        /// </summary>
        public static ExceedLimitFrame Instance = null;

        /// <summary>
        /// Seconds to the next redraw of the time left (once a second).
        /// </summary>
        public float NeedRefreshTime = 0f;

        /// <summary>
        /// A local countdown seeded once from mgr.remainTime in Start; the manager is not read
        /// again afterwards.
        /// </summary>
        private float timeLeft = 0f;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ExceedLimitFrame>("ExceedLimit");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ExceedLimit");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ExceedLimit_Go", ExceedLimit_Go);
            App.game.guiMgr.RegisterCloseEvent("ExceedLimit", ExceedLimit_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ExceedLimit_Go");
            App.game.guiMgr.UnRegisterCloseEvent("ExceedLimit");
            // The manager's challenge data is cleared here, so it must be set again before the
            // frame is next opened.
            ExceedLimitMgr.Instance.Clear();
        }

        public override void Start()
        {
            base.Start();
            ExceedLimitMgr mgr = ExceedLimitMgr.Instance;
            s_npc_info.s_npc_info_data boss = s_npc_info.GetDataById(mgr.bossID);
            ExceedLimit.Instance.bossName.text = boss != null ? App.game.multiLangMgr.GetText(boss.name) : string.Empty;
            ExceedLimit.Instance.SetUseInfo(mgr.useInfo.rank, mgr.useInfo.role_name, mgr.useInfo.hurt);
            // One rank item is created per ranking entry, and the loop fills them by the same
            // index, so the view matches the list's length.
            ExceedLimit.Instance.exceedLimitRankItems.CreateItems(mgr.rankInfoL.Count);
            for (int i = 0; i < mgr.rankInfoL.Count; i++)
            {
                ExceedLimitRankItem item = ExceedLimit.Instance.exceedLimitRankItems.GetExceedLimitRankItem(i);
                item.SetRank(mgr.rankInfoL[i].rank);
                item.Name = mgr.rankInfoL[i].role_name;
                item.Hurt = mgr.rankInfoL[i].hurt.ToString();
            }
            ExceedLimit.Instance.times.text = mgr.remainAttckNum + "/" + mgr.attckNumTotal;
            // Go is enabled only with an attack left, and ExceedLimit_Go checks the count again
            // when it is pressed.
            ExceedLimit.Instance.SetGo(mgr.remainAttckNum > 0);
            timeLeft = mgr.remainTime;
        }

        public override void Update()
        {
            base.Update();
            // Clamped so that a long frame can't push the countdown below zero.
            timeLeft = Mathf.Max(0f, timeLeft - Time.deltaTime);
            NeedRefreshTime -= Time.deltaTime;
            // NeedRefreshTime starts at 0, so the first Update draws the time at once. The text
            // uses whole seconds, so 59.7 left shows as 59.
            if (NeedRefreshTime <= 0f)
            {
                NeedRefreshTime = 1f;
                ExceedLimit.Instance.remainTime.text = CommonTools.FormatTime((int)timeLeft);
            }
        }

        private void ExceedLimit_Go(string msg)
        {
            if (ExceedLimitMgr.Instance.remainAttckNum <= 0)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("boss_oneplayer_no_attack"));
                return;
            }
            // The frame is closed and unregistered before the enter message is sent.
            ExceedLimit_Close(msg);
            MsgExceedLimit.SendExceedLimitMapEnter();
        }

        private void ExceedLimit_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("ExceedLimit");
            UnRegister();
        }
    }
}
