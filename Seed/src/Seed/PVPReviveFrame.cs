namespace Seed
{
    /// <summary>
    /// The revive screen of a tournament fight ("PvPRevive"); the fight's end removes it.
    /// </summary>
    class PVPReviveFrame : GUIFrame
    {
        public static PVPReviveFrame Instance = null;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<PVPReviveFrame>("PvPRevive");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("PvPRevive", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PvPRevive");
        }

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }
    }
}
