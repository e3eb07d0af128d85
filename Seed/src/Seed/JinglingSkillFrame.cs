/*
 * Registers and shows the skill choice, sends the touched skill's id, and unregisters the frame
 * either when it is closed or when SelectSkillSuccess reports the choice went through.
 */
namespace Seed
{
    /// <summary>
    /// The choice of the spirits' skill ("JinglingSkill"): a skill button sends its skill id.
    /// </summary>
    class JinglingSkillFrame : GUIFrame
    {
        public static JinglingSkillFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<JinglingSkillFrame>("JinglingSkill");
            App.game.guiMgr.ShowFrame("JinglingSkill");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("JinglingSkill");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            // The button tag is parsed as an int skill id.
            App.game.guiMgr.RegisterEvent("JinglingSkill_Select", (msg) => MsgPet.SendSpriteSelectSkill(int.Parse(msg)));
            App.game.guiMgr.RegisterCloseEvent("JinglingSkill", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("JinglingSkill_Select");
            App.game.guiMgr.UnRegisterCloseEvent("JinglingSkill");
        }

        public void SelectSkillSuccess()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("jingling_skill_success"));
            // The frame is removed only on success; until then another skill may be chosen.
            UnRegister();
        }
    }
}
