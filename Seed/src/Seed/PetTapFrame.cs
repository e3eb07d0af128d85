namespace Seed
{
    /// <summary>
    /// The tab bar ("WinTap") that holds the pet panels: pets, training, equipment synthesis and
    /// the pet bag.
    /// </summary>
    class PetTapFrame : GUIFrame
    {
        public static PetTapFrame Instance = null;
        /// <summary>
        /// The tabs, the panels they open and their texts.
        /// </summary>
        private static readonly MsgPet.OpenPetTypeE[] tabTypes = { MsgPet.OpenPetTypeE.Normal, MsgPet.OpenPetTypeE.Train, MsgPet.OpenPetTypeE.Synthesise, MsgPet.OpenPetTypeE.PetBag };
        private static readonly string[] panels = { "Pet", "PetCulture", "PetEquipSynthesise", "PetBag" };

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
            App.game.guiMgr.RegisterEvent("WinTap_Close", WinTap_Close);
            App.game.guiMgr.RegisterCloseEvent("WinTap", WinTap_Close);
            for (int i = 0; i < tabTypes.Length; i++)
            {
                int tab = i;
                App.game.guiMgr.RegisterEvent("WinTap_" + tabTypes[i], (msg) => WinTap_Tab(tab));
            }
        }

        public override void Start()
        {
            base.Start();
            WinTap.Instance.CreateItem(tabTypes.Length);
            for (int i = 0; i < tabTypes.Length; i++)
            {
                WinTap.Instance.SetTapItemInfo(i, "WinTap_" + tabTypes[i], App.game.multiLangMgr.GetText("pet_tab_" + panels[i]), "left_tab_icon_" + panels[i]);
            }
            WinTap.Instance.OnActive(System.Array.IndexOf(tabTypes, MsgPet.openPetType));
        }

        /// <summary>
        /// The tab's panel takes the place of the one open, with the pet list asked for again.
        /// </summary>
        private void WinTap_Tab(int tab)
        {
            ClosePanels();
            WinTap.Instance.OnActive(tab);
            MsgPet.openPetType = tabTypes[tab];
            MsgPet.SendFindPetInfo(OperatePet.FindPetType.All);
        }

        private void ClosePanels()
        {
            foreach (string panel in panels)
            {
                App.game.guiMgr.UnRegisterFrame(panel);
            }
        }

        private void WinTap_Close(string msg)
        {
            ClosePanels();
            UnRegister();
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
            foreach (MsgPet.OpenPetTypeE type in tabTypes)
            {
                App.game.guiMgr.UnRegisterEvent("WinTap_" + type);
            }
        }
    }
}
