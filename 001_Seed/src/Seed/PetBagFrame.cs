namespace Seed
{
    /// <summary>
    /// The pet bag ("PetBag"): its buy button buys the pet on show, whose power follows the
    /// server's power changes.
    /// </summary>
    class PetBagFrame : GUIFrame
    {
        public static PetBagFrame Instance = null;

        private int petId = 0;

        public static void Register(int petId)
        {
            PetBagFrame frame = App.game.guiMgr.RegisterFrame<PetBagFrame>("PetBag");
            frame.petId = petId;
            App.game.guiMgr.ShowFrame("PetBag");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetBag");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PetBag_Buy", msg => MsgPet.SendBuy(petId));
            App.game.guiMgr.RegisterCloseEvent("PetBag", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PetBag_Buy");
            App.game.guiMgr.UnRegisterCloseEvent("PetBag");
        }

        public void ResponseBuy()
        {
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(909741));
            UnRegister();
        }

        public void UpdatePower(int petId, int combat)
        {
            if (petId == this.petId)
            {
                PetBag.Instance.powerLab.text = combat.ToString();
            }
        }
    }
}
