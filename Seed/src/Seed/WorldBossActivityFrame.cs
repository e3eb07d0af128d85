/*
 * Shows the world boss event description frame "WorldBossActivity". Init passes a description
 * string to the view. Closing the frame closes it, then unregisters it with false as the second
 * argument. Instance points to the frame only while its events are registered.
 */
namespace Seed
{
    /// <summary>
    /// The world boss event's description, opened from its lobby.
    /// </summary>
    class WorldBossActivityFrame : GUIFrame
    {
        public static WorldBossActivityFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<WorldBossActivityFrame>("WorldBossActivity");
        }

        public static void UnRegister()
        {
            // false is passed as the second argument, as in VipFrame's close.
            App.game.guiMgr.UnRegisterFrame("WorldBossActivity", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterCloseEvent("WorldBossActivity", WorldBossActivity_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterCloseEvent("WorldBossActivity");
        }

        private void WorldBossActivity_Close(string msg)
        {
            // The frame is closed before it is unregistered.
            App.game.guiMgr.CloseFrame("WorldBossActivity");
            UnRegister();
        }

        public void Init(string desc)
        {
            // The text is handed on to the view unchanged.
            WorldBossActivity.Instance.SetDesc(desc);
        }
    }
}
