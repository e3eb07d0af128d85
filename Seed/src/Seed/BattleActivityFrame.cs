/*
 * Registers the battle activity frame and drops it again when its close button fires. Instance
 * points at the frame only while its events are registered.
 */
namespace Seed
{
    /// <summary>
    /// The battle activity list ("BattleActivity"); its close event closes and drops it.
    /// </summary>
    class BattleActivityFrame : GUIFrame
    {
        public static BattleActivityFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<BattleActivityFrame>("BattleActivity");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("BattleActivity");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            // The close event only unregisters the frame.
            App.game.guiMgr.RegisterEvent("BattleActivity_Close", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("BattleActivity_Close");
        }
    }
}
