/*
 * Shows the bounty fight report "WantedReport". After Start runs the view's OnStart, callers fill
 * in the view through the Set methods. SetRank writes the player's own row and triggers the
 * report's Play. The reward and rival setters write single fields on item1 and item2. Pressing the
 * leave button or closing the frame closes it, unregisters it and tells the server the player is
 * leaving.
 */
namespace Seed
{
    /// <summary>
    /// The bounty fight's report: won or lost, the rank before and after, the rewards and the
    /// rival. Touching it leaves the fight.
    /// </summary>
    class WantedReportFrame : GUIFrame
    {
        /// <summary>
        /// Non-null only while the frame's events are registered.
        /// </summary>
        public static WantedReportFrame Instance = null;

        /// <summary>
        /// With the default isShow of false, the frame is only registered and not shown.
        /// </summary>
        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<WantedReportFrame>("WantedReport");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("WantedReport");
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WantedReport");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("WantedReport_Leave", WantedReport_Leave);
            // The leave button and the frame's close event share one handler, so both paths leave
            // the fight the same way.
            App.game.guiMgr.RegisterCloseEvent("WantedReport", WantedReport_Leave);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("WantedReport_Leave");
            App.game.guiMgr.UnRegisterCloseEvent("WantedReport");
        }

        public override void Start()
        {
            base.Start();
            // The view's own OnStart runs after the base Start.
            WantedReport.Instance.OnStart();
        }

        private void WantedReport_Leave(string msg)
        {
            // The steps run in order: close the frame, unregister it, then send the leave message.
            App.game.guiMgr.CloseFrame("WantedReport");
            UnRegister();
            MsgWanted.SendLeave();
        }

        /// <summary>
        /// A smaller rank number is a rise; the rise or fall shows the ranks moved.
        /// </summary>
        public void SetRank(bool win, int oldRanking, int newRanking)
        {
            WantedListItem self = WantedReport.Instance.item1;
            // Row item1 always shows the local player's nickname, and the head icon for the
            // player's career.
            self.NickName.text = App.game.localUserData.Nickname;
            self.HeadIcon.spriteName = CommonTools.GetHeadIcon(App.game.localUserData.Career);
            self.Rank.text = oldRanking.ToString();
            self.Rank2.text = newRanking.ToString();
            // The change is shown as an absolute value. For example, moving from rank 12 to rank 8
            // shows 4 with the rise arrow. Equal ranks show 0 with neither arrow.
            self.RankChange.text = System.Math.Abs(oldRanking - newRanking).ToString();
            WantedReport.Instance.RankTrans_increase.gameObject.SetActive(newRanking < oldRanking);
            WantedReport.Instance.RankTrans_reduce.gameObject.SetActive(newRanking > oldRanking);
            // The result text key is picked by win: "wanted_win" or "wanted_lose".
            WantedReport.Instance.label1.text = App.game.multiLangMgr.GetText(win ? "wanted_win" : "wanted_lose");
            // Play is called only after every field of the player's row has been set.
            WantedReport.Instance.Play();
        }

        public void SetRewardCoin(int coin)
        {
            // The coin reward goes into prop1 of the player's row, item1.
            WantedReport.Instance.item1.prop1.text = coin.ToString();
        }

        public void SetRewardDenouce(int denounce)
        {
            // The denounce reward goes into prop2 of the same row.
            WantedReport.Instance.item1.prop2.text = denounce.ToString();
        }

        public void SetOtherHead(int career)
        {
            // Row item2 holds the rival; its head icon comes from the rival's career.
            WantedReport.Instance.item2.HeadIcon.spriteName = CommonTools.GetHeadIcon(career);
        }

        public void SetOtherName(string name)
        {
            WantedReport.Instance.item2.NickName.text = name;
        }
    }
}
