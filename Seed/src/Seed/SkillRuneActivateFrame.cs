/*
 * Shows the cost and odds of activating one rune and sends the activation. Register stores the
 * rune id on the new frame, draws the costs, and shows it. Ok checks the stones held before
 * sending. ResponseActivateRune closes the frame on success, or records a failure and redraws the
 * new odds.
 */
namespace Seed
{
    /// <summary>
    /// Activating a rune ("SkillRuneActivate"): the rune stones it costs against those held and the
    /// odds, which rise with each failed try. A success closes the window.
    /// </summary>
    class SkillRuneActivateFrame : GUIFrame
    {
        /// <summary>
        /// Set while events are registered, null otherwise.
        /// </summary>
        public static SkillRuneActivateFrame Instance = null;

        /// <summary>
        /// Set by Register before the first draw; every later read uses it.
        /// </summary>
        private int runeId;

        public static void Register(int runeId)
        {
            SkillRuneActivateFrame frame = App.game.guiMgr.RegisterFrame<SkillRuneActivateFrame>("SkillRuneActivate");
            // The id must be set before UpdateCostNum, which reads it.
            frame.runeId = runeId;
            frame.UpdateCostNum();
            App.game.guiMgr.ShowFrame("SkillRuneActivate");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("SkillRuneActivate");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SkillRuneActivate_Ok", SkillRuneActivate_Ok);
            App.game.guiMgr.RegisterCloseEvent("SkillRuneActivate", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SkillRuneActivate_Ok");
            App.game.guiMgr.UnRegisterCloseEvent("SkillRuneActivate");
        }

        /// <summary>
        /// The stones held (they can be bought in the shop meanwhile), the stones needed and the
        /// odds.
        /// </summary>
        public void UpdateCostNum()
        {
            s_skill_rune_info.s_skill_rune_info_data data = SkillMgr.GetRuneData(runeId);
            SkillRuneActivate view = SkillRuneActivate.Instance;
            view.runeItemIcon.SetTexture(s_item_info.GetDataById(data.costItem).icon);
            // Shows the number held against the number needed, both for the rune's cost item.
            view.itemNum.text = App.game.multiLangMgr.GetText(909840, BagMgr.Instance.GetItemNumById(data.costItem), data.costNum);
            view.odds.text = App.game.multiLangMgr.GetText(909841, SkillMgr.Instance.GetRuneOdds(runeId));
        }

        private void SkillRuneActivate_Ok(string msg)
        {
            s_skill_rune_info.s_skill_rune_info_data data = SkillMgr.GetRuneData(runeId);
            // Refused on the client when fewer stones are held than the rune's costNum; whether
            // the activation succeeds is decided by the reply.
            if (BagMgr.Instance.GetItemNumById(data.costItem) < data.costNum)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909842));
                return;
            }
            MsgSkill.SendActivateRune(runeId);
        }

        public void ResponseActivateRune(bool success)
        {
            if (success)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909843));
                // The tip is shown before the frame is unregistered.
                UnRegister();
            }
            else
            {
                // The failure is recorded before the redraw so that the odds shown include it.
                SkillMgr.Instance.AddRuneLose(runeId);
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909844));
                UpdateCostNum();
            }
        }
    }
}
