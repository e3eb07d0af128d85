namespace Seed
{
    /// <summary>
    /// The town's function buttons (the MainCityFunc view): the menus the server opened for the
    /// role, their hints, the secret shop and the mail hint. A button's function name says what it
    /// opens.
    /// </summary>
    class MainCityFuncFrame : GUIFrame
    {
        public static MainCityFuncFrame Instance = null;
        /// <summary>
        /// Set when a role enters the game: the frame asks for the role's menus when it starts.
        /// </summary>
        public static bool NeedInit = false;

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("MainCityFunc_Func", MainCityFunc_Func);
            App.game.guiMgr.RegisterEvent("MainCityFunc_Menu", MainCityFunc_Menu);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("MainCityFunc_Func");
            App.game.guiMgr.UnRegisterEvent("MainCityFunc_Menu");
        }

        public override void Start()
        {
            base.Start();
            MainCityFunc.Instance.SetSecretShow(false);
            if (NeedInit)
            {
                NeedInit = false;
                MsgProfile.SendMenuInfo();
            }
        }

        /// <summary>
        /// msg is the function name of the button. The town's own: "map" opens the town list.
        /// </summary>
        private void MainCityFunc_Func(string msg)
        {
            switch (msg)
            {
                case "map":
                    MapPortalFrame.Register(true);
                    break;
                default:
                    Debuger.Log("MainCityFunc_Func : " + msg);
                    break;
            }
        }

        /// <summary>
        /// Folds or opens the menu.
        /// </summary>
        private void MainCityFunc_Menu(string msg)
        {
            MainCityFunc.Instance.SwitchMenu();
        }

        /// <summary>
        /// The mail button's hint shows while mails are unopened and showHint allows it.
        /// </summary>
        public void UpdateMailCount(bool showHint)
        {
            MainCityFunc.Instance.SetAreaHint("mail", showHint && App.game.localUserData.curMailNum > 0);
        }

        /// <summary>
        /// The secret shop button shows, counting down the seconds it stays open.
        /// </summary>
        public void InitSecretShop()
        {
            MainCityFunc.Instance.SetSecretShow(true);
            MainCityFunc.Instance.SecretShop.CountDown = (int)App.game.localUserData.SecretShopTime;
        }
    }
}
