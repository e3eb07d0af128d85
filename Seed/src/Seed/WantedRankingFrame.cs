/*
 * Shows the history-ranking reward popup "WantedRanking". SetRank fills in the best rank, the
 * current rank and the diamond reward. Register can show the frame straight away when isShow is
 * true. Closing the popup writes -1 to localUserData.WantedDiamond, then closes and unregisters
 * the frame.
 */
namespace Seed
{
    /// <summary>
    /// The history-ranking reward: the best rank reached, the rank now and the diamonds it
    /// brought. Closing it marks the reward as shown.
    /// </summary>
    class WantedRankingFrame : GUIFrame
    {
        /// <summary>
        /// Points to the registered frame between RegisterEvents and UnRegisteEvents; it is null
        /// otherwise.
        /// </summary>
        public static WantedRankingFrame Instance = null;

        /// <summary>
        /// With the default isShow of false, the frame is only registered and stays hidden until it
        /// is shown elsewhere.
        /// </summary>
        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<WantedRankingFrame>("WantedRanking");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("WantedRanking");
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WantedRanking");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterCloseEvent("WantedRanking", WantedRanking_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterCloseEvent("WantedRanking");
        }

        private void WantedRanking_Close(string msg)
        {
            // -1 is stored before the frame goes away, which marks the reward as already shown.
            App.game.localUserData.WantedDiamond = -1;
            App.game.guiMgr.CloseFrame("WantedRanking");
            UnRegister();
        }

        /// <summary>
        /// Each number is formatted into its own localized text. The diamond amount is also drawn
        /// on item1 with the "diamond_icon" texture, quality 0 and effect -1.
        /// </summary>
        public void SetRank(int historyRank, int rank, int diamond)
        {
            WantedRanking.Instance.label1.text = App.game.multiLangMgr.GetText("wanted_history_rank", historyRank.ToString());
            WantedRanking.Instance.label2.text = App.game.multiLangMgr.GetText("wanted_now_rank", rank.ToString());
            WantedRanking.Instance.uplabel.text = App.game.multiLangMgr.GetText("wanted_history_reward", diamond.ToString());
            WantedRanking.Instance.item1.icon.SetTexture("diamond_icon");
            WantedRanking.Instance.item1.numLab.text = diamond.ToString();
            WantedRanking.Instance.item1.SetQuality(0);
            WantedRanking.Instance.item1.SetEffect(-1);
        }
    }
}
