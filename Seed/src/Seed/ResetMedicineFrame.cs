namespace Seed
{
    /// <summary>
    /// Offered when the potions are used up: refills one at once for diamonds, and sets whether
    /// an empty stock is refilled with diamonds by itself.
    /// </summary>
    class ResetMedicineFrame : GUIFrame
    {
        public static ResetMedicineFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ResetMedicineFrame>("ResetMedicine");
            App.game.guiMgr.ShowFrame("ResetMedicine");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ResetMedicine");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ResetMedicine_Ok", (msg) => MsgMedicine.SendResetCooldown());
            App.game.guiMgr.RegisterEvent("ResetMedicine_Auto", (msg) => MsgMedicine.SendAutoDiamond(bool.Parse(msg)));
            App.game.guiMgr.RegisterCloseEvent("ResetMedicine", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ResetMedicine_Ok");
            App.game.guiMgr.UnRegisterEvent("ResetMedicine_Auto");
            App.game.guiMgr.UnRegisterCloseEvent("ResetMedicine");
        }

        /// <summary>
        /// The offer, the time until the next potion comes back by itself, and the auto-buy mark.
        /// </summary>
        public override void Start()
        {
            base.Start();
            ResetMedicine view = ResetMedicine.Instance;
            view.Title1.text = App.game.multiLangMgr.GetText("medicine_reset_offer");
            view.Title2.text = App.game.multiLangMgr.GetText("medicine_recover_time", App.game.localUserData.MedicineRecover);
            view.Check.EventName = "ResetMedicine_Auto";
            view.Check.checkIcon.enabled = App.game.localUserData.MedicineAutoPurchase;
        }
    }
}
