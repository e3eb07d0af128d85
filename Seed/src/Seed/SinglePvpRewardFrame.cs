/*
 * Lists every league with its minimum points and rewards. Register both registers and shows the
 * frame, and closing it unregisters it. Start builds one item per league and marks the league that
 * matches SinglePvpFrame's current score.
 */
namespace Seed
{
    /// <summary>
    /// The league rewards ("SinglePvpReward"): every league with its entry points and rewards, the
    /// player's own league marked.
    /// </summary>
    class SinglePvpRewardFrame : GUIFrame
    {
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SinglePvpRewardFrame>("SinglePvpReward");
            App.game.guiMgr.ShowFrame("SinglePvpReward");
        }

        public override void RegisterEvents()
        {
            App.game.guiMgr.RegisterCloseEvent("SinglePvpReward", msg => App.game.guiMgr.UnRegisterFrame("SinglePvpReward"));
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterCloseEvent("SinglePvpReward");
        }

        public override void Start()
        {
            // The current league comes from the score. It may be null, and then no item is marked.
            s_league_info.s_league_info_data cur = CommonTools.GetLeagueInfo(SinglePvpFrame.Instance.score);
            SinglePvpRewardItems items = SinglePvpReward.Instance.singlePvpRewardItems;
            // The leagues are read by ids 1 to count, so the table's ids must run from 1 without
            // gaps.
            int count = s_league_info.GetDataCount();
            items.CreateItems(count);
            for (int i = 0; i < count; i++)
            {
                s_league_info.s_league_info_data league = s_league_info.GetDataById(i + 1);
                SinglePvpRewardItem item = items.GetSinglePvpRewardItem(i);
                item.Name = App.game.multiLangMgr.GetText(league.name);
                item.Score = league.integralMin + " " + App.game.multiLangMgr.GetText("score");
                item.icon.spriteName = league.icon;
                item.SetIsCur(cur != null && league.id == cur.id);
                // Rewards are filled in through the item's SetItemInfo callback.
                SinglePvpFrame.ShowRewards(league, item.SetItemInfo);
            }
        }
    }
}
