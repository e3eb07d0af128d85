/*
 * Shows the learn prompt for one pet group skill and sends the study request on Ok. When
 * ResponseOpen runs on the reply, it records the skill at level 1 in PetMgr, shows a success tip,
 * closes the prompt and redraws the pet screen if that screen is open. The skill id lives in a
 * static field, so the Ok handler and ResponseOpen both read the id that Register stored.
 */
namespace Seed
{
    /// <summary>
    /// Asks whether to learn a pet group skill ("PetSkillOpen"); a learnt skill starts at level 1.
    /// </summary>
    class PetSkillOpenFrame : GUIFrame
    {
        public static PetSkillOpenFrame Instance = null;
        private static int skillId = 0;

        public static void Register(int skill)
        {
            // Stored before the frame is registered so the Ok lambda and ResponseOpen use this id;
            // a later Register call replaces it for both.
            skillId = skill;
            App.game.guiMgr.RegisterFrame<PetSkillOpenFrame>("PetSkillOpen");
            App.game.guiMgr.ShowFrame("PetSkillOpen");
            // Instance is set only in RegisterEvents, so this line relies on the calls above
            // having registered the frame; the text names the skill at level 1.
            Instance.Root.transform.Find("skill").GetComponent<UILabel>().text = App.game.multiLangMgr.GetText("pet_group_skill", skillId, 1);
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetSkillOpen");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PetSkillOpen_Ok", (msg) => MsgPet.SendSkillStudy(skillId));
            App.game.guiMgr.RegisterCloseEvent("PetSkillOpen", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PetSkillOpen_Ok");
            App.game.guiMgr.UnRegisterCloseEvent("PetSkillOpen");
        }

        public void ResponseOpen()
        {
            PetMgr.PetGroupSkill skill = new PetMgr.PetGroupSkill();
            skill.skillID = skillId;
            skill.level = 1;
            PetMgr.Instance.groupSkillList.Add(skill);
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("pet_skill_open_success"));
            UnRegister();
            if (PetFrame.Instance != null)
            {
                PetFrame.Instance.UpdateView();
            }
        }
    }
}
