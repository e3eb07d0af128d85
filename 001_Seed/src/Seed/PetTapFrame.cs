namespace Seed
{
    /// <summary>
    /// The tab bar ("WinTap") that holds the pet panels.
    /// </summary>
    class PetTapFrame : GUIFrame
    {
        public static PetTapFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetTapFrame>("WinTap");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WinTap");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("WinTap_Close", (msg) => UnRegister());
            App.game.guiMgr.RegisterCloseEvent("WinTap", (msg) => UnRegister());
        }

        /// <summary>
        /// Opens the pet panel that MsgPet.openPetType names, once the pet list has come.
        /// </summary>
        public void ShowSpecificType()
        {
            switch (MsgPet.openPetType)
            {
                case MsgPet.OpenPetTypeE.Normal:
                    PetFrame.Register();
                    break;
                case MsgPet.OpenPetTypeE.Train:
                    PetCultureFrame.Register();
                    break;
                case MsgPet.OpenPetTypeE.Synthesise:
                    PetEquipSynthesiseFrame.Register();
                    break;
                case MsgPet.OpenPetTypeE.PetBag:
                    PetBagFrame.Register(PetFrame.DefaultSelectPetId);
                    break;
                case MsgPet.OpenPetTypeE.OpenTreasure:
                    // the treasure screen opens with its draw times and prices
                    MsgGift.SendFindLucky(MsgGift.OpenTreasureTypeE.PetCostRes);
                    break;
            }
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("WinTap_Close");
            App.game.guiMgr.UnRegisterCloseEvent("WinTap");
        }
    }
}
