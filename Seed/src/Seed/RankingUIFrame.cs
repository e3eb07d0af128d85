using ranking;

namespace Seed
{
    /// <summary>
    /// The buttons over the rank scene ("RankingUI"): "RankingUI_" + a model board's name shows
    /// that board's best players as models (the level board first); closing goes back to town.
    /// </summary>
    class RankingUIFrame : GUIFrame
    {
        public static RankingUIFrame Instance = null;

        /// <summary>
        /// The board shown; the rank scene picks the titles over the models by it.
        /// </summary>
        public RankingType nowType = RankingType.rank_level;

        private static readonly RankingType[] ModelTypes = new RankingType[] { RankingType.rank_level,
            RankingType.rank_monster, RankingType.rank_equipment, RankingType.rank_pve, RankingType.rank_introduction };

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<RankingUIFrame>("RankingUI");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("RankingUI", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("RankingUI", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            foreach (RankingType type in ModelTypes)
            {
                RankingType shown = type;
                App.game.guiMgr.RegisterEvent("RankingUI_" + type, msg => MsgRank.SendRankingModel(shown));
            }
            App.game.guiMgr.RegisterEvent("RankingUI_Close", RankingUI_Close);
            App.game.guiMgr.RegisterCloseEvent("RankingUI", RankingUI_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            foreach (RankingType type in ModelTypes)
            {
                App.game.guiMgr.UnRegisterEvent("RankingUI_" + type);
            }
            App.game.guiMgr.UnRegisterEvent("RankingUI_Close");
            App.game.guiMgr.UnRegisterCloseEvent("RankingUI");
        }

        public override void Start()
        {
            MsgRank.SendRankingModel(nowType);
        }

        private void RankingUI_Close(string msg)
        {
            UnRegister();
            CommonTools.ReturnToVillage();
        }
    }
}
