/*
 * Registers the leaderboard frame and routes each of the TagCount tab events to RankMgr.SelectTag
 * with that tab's number. On close it closes and unregisters the frame, then destroys RankMgr's
 * data. The close button event and the frame's close event share the same handler.
 */
namespace Seed
{
    /// <summary>
    /// The leaderboards ("Ranking"): tab "Ranking_Tag" + n shows board n (0 the player's own
    /// standing on every board); closing drops the boards fetched.
    /// </summary>
    class RankFrame : GUIFrame
    {
        public static RankFrame Instance = null;

        private const int TagCount = 7;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<RankFrame>("Ranking");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Ranking");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            for (int i = 0; i < TagCount; i++)
            {
                // The copy gives each lambda its own tab number; capturing i itself would make
                // every tab pass 7, the loop's final value.
                int type = i;
                App.game.guiMgr.RegisterEvent("Ranking_Tag" + i, msg => RankMgr.Instance.SelectTag(type));
            }
            App.game.guiMgr.RegisterEvent("Ranking_Close", Ranking_Close);
            App.game.guiMgr.RegisterCloseEvent("Ranking", Ranking_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            for (int i = 0; i < TagCount; i++)
            {
                App.game.guiMgr.UnRegisterEvent("Ranking_Tag" + i);
            }
            App.game.guiMgr.UnRegisterEvent("Ranking_Close");
            App.game.guiMgr.UnRegisterCloseEvent("Ranking");
        }

        private void Ranking_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("Ranking");
            UnRegister();
            // Runs last, after the frame has been closed and unregistered.
            RankMgr.DestoryRankMgr();
        }
    }
}
