/*
 * Shows the level-up prompt for a pet group skill already in PetMgr's list and sends the level-up
 * request on Ok. When ResponseUp runs on the reply, it raises that skill's stored level by one,
 * shows a success tip, closes the prompt and redraws the pet screen if it is open. Skill looks the
 * entry up again by the static skillId on each call rather than keeping it.
 */
namespace Seed
{
    /// <summary>
    /// Asks whether to raise a learnt pet group skill by a level ("PetSkillUp").
    /// </summary>
    class PetSkillUpFrame : GUIFrame
    {
        public static PetSkillUpFrame Instance = null;
        private static int skillId = 0;

        public static void Register(int skill)
        {
            skillId = skill;
            App.game.guiMgr.RegisterFrame<PetSkillUpFrame>("PetSkillUp");
            App.game.guiMgr.ShowFrame("PetSkillUp");
            // The prompt shows the level the skill would reach, so a learnt level 2 is shown as 3.
            PetMgr.PetGroupSkill learnt = Skill();
            Instance.Root.transform.Find("skill").GetComponent<UILabel>().text = App.game.multiLangMgr.GetText("pet_group_skill", skillId, learnt.level + 1);
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetSkillUp");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PetSkillUp_Ok", (msg) => MsgPet.SendSkillUp(skillId));
            App.game.guiMgr.RegisterCloseEvent("PetSkillUp", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PetSkillUp_Ok");
            App.game.guiMgr.UnRegisterCloseEvent("PetSkillUp");
        }

        private static PetMgr.PetGroupSkill Skill()
        {
            // List.Find returns the first entry with this id, or null when the skill is not in the
            // list.
            return PetMgr.Instance.groupSkillList.Find(s => s.skillID == skillId);
        }

        public void ResponseUp()
        {
            // PetGroupSkill must be a reference type for this increment to compile on a returned
            // value, so this raises the level stored in PetMgr's list itself.
            Skill().level++;
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_skill_up_success"));
            UnRegister();
            if (PetFrame.Instance != null)
            {
                PetFrame.Instance.UpdateView();
            }
        }
    }
}
