namespace Seed
{
    /// <summary>
    /// The local player's bar (the MainPlayerInfo view): level, VIP, money, health, mana,
    /// experience and stamina, kept as the role's data changes.
    /// </summary>
    class MainPlayerInfoFrame : GUIFrame
    {
        public static MainPlayerInfoFrame Instance = null;
        /// <summary>
        /// Seconds until the next stamina point comes back.
        /// </summary>
        public float recoverTime = 0;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<MainPlayerInfoFrame>("MainPlayerInfo");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("MainPlayerInfo", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("MainPlayerInfo", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }

        public override void Start()
        {
            base.Start();
            setStamina((int)App.game.localUserData.Stamina);
            MsgProfile.SendGetStamina();
            Refresh();
        }

        public override void Update()
        {
            base.Update();
            if (recoverTime > 0)
            {
                recoverTime -= UnityEngine.Time.deltaTime;
                // a point has come back: the server tells the stamina again
                if (recoverTime <= 0)
                {
                    MsgProfile.SendGetStamina();
                }
            }
            Refresh();
        }

        /// <summary>
        /// Stamina out of the most a role holds ("profile_stamina_max").
        /// </summary>
        public void setStamina(int stamina)
        {
            MainPlayerInfo.Instance.TotalEnergy = int.Parse(SysDef.GetConfig("profile_stamina_max"));
            MainPlayerInfo.Instance.CurEnergy = stamina;
        }

        private void Refresh()
        {
            LocalUserData user = App.game.localUserData;
            MainPlayerInfo view = MainPlayerInfo.Instance;
            view.Level = (int)user.Level;
            view.Vip = (int)user.Vip;
            view.Money = (long)user.Diaminds_Blue;
            view.RedDiamond = (long)user.Diaminds_Red;
            view.Coin = (long)user.Coin;
            view.CurEnergy = user.Stamina;
            view.SetExp((int)user.Exp, (int)user.ExpMax);
            view.fightLab.text = user.CombatPower.ToString();
            ActorData data = user.actorData;
            if (data != null && data.HPMAX > 0)
            {
                view.HP = data.HP * 1f / data.HPMAX;
            }
            if (data != null && data.MPMAX > 0)
            {
                view.MP = data.MP * 1f / data.MPMAX;
            }
        }
    }
}
