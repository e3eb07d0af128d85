/*
 * Registering also shows the frame at once, and closing it closes and unregisters it. The Add and
 * Set methods pass rewards, description and rank straight to the BossBattle view, so they need
 * that view's Instance.
 */
namespace Seed
{
    /// <summary>
    /// Shows the world boss rewards once the fight is cleared.
    /// </summary>
    class BossBattleFrame : GUIFrame
    {
        public static BossBattleFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<BossBattleFrame>("BossBattle");
            App.game.guiMgr.ShowFrame("BossBattle");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("BossBattle", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterCloseEvent("BossBattle", BossBattle_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterCloseEvent("BossBattle");
        }

        private void BossBattle_Close(string msg)
        {
            // Closing comes before unregistering, so the next Register builds and shows the frame
            // anew.
            App.game.guiMgr.CloseFrame("BossBattle");
            UnRegister();
        }

        public void AddItem(string iconName, string itemDesc, string itemName, string num, int boxId)
        {
            BossBattle.Instance.AddItem(iconName, itemDesc, itemName, num, boxId);
        }

        public void SetBossBattleDesc(string desc)
        {
            BossBattle.Instance.desc.text = desc;
        }

        public void SetRank(string rank)
        {
            BossBattle.Instance.rank.text = rank;
        }
    }
}
