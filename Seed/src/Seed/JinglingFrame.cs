using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The pet spirit screen ("Jingling"): one row a spirit of s_jingling_info, the one that
    /// follows the player marked; the chosen spirit's reward can be taken, it can be set to
    /// follow, or fed to its group.
    /// </summary>
    class JinglingFrame : GUIFrame
    {
        public static JinglingFrame Instance = null;

        private LabelRows rows;
        private int selId = 1;
        private int followId = 0;
        private bool askFollow = false;

        /// <summary>
        /// The spirit page the server answered opens the screen, the spirit that follows marked.
        /// </summary>
        public static void Open(pet.SpritePageResponse rsp)
        {
            App.game.guiMgr.RegisterFrame<JinglingFrame>("Jingling");
            App.game.guiMgr.ShowFrame("Jingling");
            Instance.followId = rsp.follow_id;
            Instance.UpdateView();
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Jingling");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Jingling_Select", Jingling_Select);
            App.game.guiMgr.RegisterEvent("Jingling_Reward", (msg) => MsgPet.SendSpriteReward(selId));
            App.game.guiMgr.RegisterEvent("Jingling_Follow", Jingling_Follow);
            App.game.guiMgr.RegisterEvent("Jingling_Devour", (msg) => MsgPet.SendSpriteDevour(selId));
            App.game.guiMgr.RegisterEvent("Jingling_Skill", (msg) => JinglingSkillFrame.Register());
            App.game.guiMgr.RegisterCloseEvent("Jingling", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            foreach (string name in new string[] { "Jingling_Select", "Jingling_Reward", "Jingling_Follow", "Jingling_Devour", "Jingling_Skill" })
            {
                App.game.guiMgr.UnRegisterEvent(name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("Jingling");
        }

        public override void Start()
        {
            base.Start();
            rows = new LabelRows(Root.transform.Find("spriteCopy").GetComponent<UILabel>(), "Jingling_Select", 50f);
        }

        /// <summary>
        /// Spirit ids run from 1 up to the table's row count.
        /// </summary>
        private void UpdateView()
        {
            List<string> texts = new List<string>();
            for (int id = 1; id <= s_jingling_info.GetDataCount(); id++)
            {
                string text = App.game.multiLangMgr.GetText(s_jingling_info.GetDataById(id).name);
                if (id == followId)
                {
                    text += " " + App.game.multiLangMgr.GetText("pet_state_follow");
                }
                texts.Add((id == selId ? "> " : string.Empty) + text);
            }
            rows.SetTexts(texts);
        }

        private void Jingling_Select(string msg)
        {
            selId = int.Parse(msg) + 1;
            UpdateView();
        }

        /// <summary>
        /// The following spirit stops following; another starts.
        /// </summary>
        private void Jingling_Follow(string msg)
        {
            askFollow = followId != selId;
            MsgPet.SendSpriteFollow(selId, askFollow);
        }

        public void RewardSuccess()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("jingling_reward_success"));
        }

        public void FollowSuccess()
        {
            followId = askFollow ? selId : 0;
            UpdateView();
        }

        public void DevourSuccess()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("jingling_devour_success"));
        }
    }
}
