namespace Seed
{
    /// <summary>
    /// The bounty list: rivals to challenge, the player's record, the escape cooldown and the
    /// time to the next rank reward, counted down here.
    /// </summary>
    class WantedListFrame : GUIFrame
    {
        public static WantedListFrame Instance = null;

        public int rank;
        public int rewardNum;
        public int challenge;
        /// <summary>
        /// Seconds to the next rank reward.
        /// </summary>
        public float rewardTime;
        /// <summary>
        /// Seconds of escape cooldown left; no rival can be challenged meanwhile.
        /// </summary>
        public float cooltime;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<WantedListFrame>("WantedList");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("WantedList");
            }
        }

        /// <summary>
        /// The list goes with the best-rank popup it opened.
        /// </summary>
        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WantedList");
            WantedRankingFrame.UnRegister();
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("WantedList_Refresh", WantedList_Refresh);
            App.game.guiMgr.RegisterEvent("WantedList_SelectVival", WantedList_SelectVival);
            App.game.guiMgr.RegisterEvent("WantedList_Purchase", WantedList_Purchase);
            App.game.guiMgr.RegisterCloseEvent("WantedList", WantedList_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("WantedList_Refresh");
            App.game.guiMgr.UnRegisterEvent("WantedList_SelectVival");
            App.game.guiMgr.UnRegisterEvent("WantedList_Purchase");
            App.game.guiMgr.UnRegisterCloseEvent("WantedList");
        }

        /// <summary>
        /// The rivals come with the first refresh.
        /// </summary>
        public override void Start()
        {
            base.Start();
            MsgWanted.SendRefresh();
        }

        public override void Update()
        {
            base.Update();
            if (cooltime > 0f)
            {
                cooltime -= UnityEngine.Time.deltaTime;
                if (cooltime <= 0f)
                {
                    cooltime = 0f;
                    WantedList.Instance.Trans_Purchase.localScale = UnityEngine.Vector3.zero;
                }
            }
            // A cooldown paid off ends here too.
            WantedList.Instance.cooltimetitle.text = cooltime > 0f ? App.game.multiLangMgr.GetText("wanted_cooldown", CommonTools.FormatTime((int)cooltime)) : string.Empty;
            if (rewardTime > 0f)
            {
                rewardTime -= UnityEngine.Time.deltaTime;
                WantedList.Instance.Recover.text = App.game.multiLangMgr.GetText("wanted_reward_time", rewardNum.ToString(), CommonTools.FormatTime((int)UnityEngine.Mathf.Max(0f, rewardTime)));
            }
        }

        private void WantedList_Refresh(string msg)
        {
            MsgWanted.SendRefresh();
        }

        /// <summary>
        /// A rival is challenged only out of the escape cooldown and with a challenge left;
        /// with none left the player is offered one to buy.
        /// </summary>
        private void WantedList_SelectVival(string msg)
        {
            if (cooltime > 0f)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("wanted_in_cooldown"));
            }
            else if (challenge <= 0)
            {
                BuyChallenge();
            }
            else
            {
                MsgWanted.SendChallenge(long.Parse(msg));
            }
        }

        /// <summary>
        /// Buys a challenge when none is left, else pays to end the escape cooldown.
        /// </summary>
        private void WantedList_Purchase(string msg)
        {
            if (challenge <= 0)
            {
                BuyChallenge();
            }
            else if (cooltime > 0f)
            {
                PurchaseDialogFrame.Purchase(
                    App.game.multiLangMgr.GetText("wanted_reset_details"),
                    App.game.multiLangMgr.GetText("wanted_reset_title"),
                    App.game.multiLangMgr.GetText("Price") + ":",
                    SysDef.GetConfig("wanted_cooldown_price"),
                    "diamond_icon",
                    32,
                    32,
                    new PurchaseCallBack(MsgWanted.SendResetCooldown));
            }
        }

        private void BuyChallenge()
        {
            PurchaseDialogFrame.Purchase(
                App.game.multiLangMgr.GetText("wanted_buy_details"),
                App.game.multiLangMgr.GetText("wanted_buy_title"),
                App.game.multiLangMgr.GetText("Price") + ":",
                SysDef.GetConfig("wanted_challenge_price"),
                "diamond_icon",
                32,
                32,
                new PurchaseCallBack(MsgWanted.SendPurchaseChallenge));
        }

        private void WantedList_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("WantedList");
            UnRegister();
        }
    }
}
