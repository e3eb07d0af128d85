/*
 * Drives the recharge activity dialog. It turns button events into recharge-activity, payment and
 * profile requests, and it forwards display data to the RechargeActivity view. The static
 * activityID selects the activity, and looking it up in ActivityListFrame.activityInfo gives its
 * type; Receive, banner clicks and UpdateUI send the two together. setRemainTime is started with
 * an end time and then refreshed from Update every frame. Closing through closeFrame clears
 * isUpdate and shows the activity list again if that list still exists.
 */
using System;
using UnityEngine;

using ProtoBuf.Meta;


namespace Seed
{
    //activity
    internal class ActivityFrame : GUIFrame
    {
		/// <summary>
		/// Key into ActivityListFrame.activityInfo; the dictionary indexer throws when the id has
		/// no entry, so this must name a listed activity before Receive, banner clicks or UpdateUI
		/// run.
		/// </summary>
		public static int activityID = 0;

        public ActivityFrame()
        {
        
        }

        /// <summary>
        /// Set in RegisterEvents and cleared in UnRegisteEvents, so it is non-null only while the
        /// frame's events are hooked up.
        /// </summary>
        public static ActivityFrame Instance;

        /*********************
         * Register and UnRegister
         * ********************/
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ActivityFrame>("Activity");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Activity", false);
        }



        /**********************
         *  Frame status
         *  ********************/
        public override void RegisterEvents()
        {
            Instance = this;

            // Each event name registered here is removed by the same string in UnRegisteEvents, so
            // a name must be added or renamed on both sides together.
            App.game.guiMgr.RegisterEvent("Activity_ClickBg", new GUIMgr.ButtonEvent(Activity_ClickBg));
            App.game.guiMgr.RegisterEvent("Activity_Close", new GUIMgr.ButtonEvent(Activity_Close));
            App.game.guiMgr.RegisterEvent("Activity_Tag", new GUIMgr.ButtonEvent(Activity_Tag));
            App.game.guiMgr.RegisterEvent("Activity_Tooltips", new GUIMgr.ButtonEvent(Activity_Tooltips));
            App.game.guiMgr.RegisterEvent("Activity_Recharge", new GUIMgr.ButtonEvent(Activity_Recharge));
            App.game.guiMgr.RegisterEvent("Activity_Purchase", new GUIMgr.ButtonEvent(Activity_Purchase));
            App.game.guiMgr.RegisterEvent("Activity_Receive", new GUIMgr.ButtonEvent(Activity_Receive));

            


            //FUND
            App.game.guiMgr.RegisterEvent("Activity_GF_Close", new GUIMgr.ButtonEvent(Activity_GF_Close));
            App.game.guiMgr.RegisterEvent("Activity_GF_Recharge", new GUIMgr.ButtonEvent(Activity_GF_Recharge));
            App.game.guiMgr.RegisterEvent("Activity_GF_Purchase", new GUIMgr.ButtonEvent(Activity_GF_Purchase));




        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Activity_ClickBg");
            App.game.guiMgr.UnRegisterEvent("Activity_Close");
            App.game.guiMgr.UnRegisterEvent("Activity_Tag");
            App.game.guiMgr.UnRegisterEvent("Activity_Tooltips");
            App.game.guiMgr.UnRegisterEvent("Activity_Recharge");
            App.game.guiMgr.UnRegisterEvent("Activity_Purchase");
            App.game.guiMgr.UnRegisterEvent("Activity_Receive");


            //FUND
            App.game.guiMgr.UnRegisterEvent("Activity_GF_Close");
            App.game.guiMgr.UnRegisterEvent("Activity_GF_Recharge");
            App.game.guiMgr.UnRegisterEvent("Activity_GF_Purchase");
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
            // Called with no end time, so it only refreshes the countdown after a nonzero end time
            // has started it.
            setRemainTime();
        }

        void CloseDialog()
        {
            // The Activity menu badge is set to 1 when canReceiveNumb is positive and to 0
            // otherwise, before the frame closes and unregisters.
            if (canReceiveNumb > 0)
            {
                App.game.localUserData.menuMgr.SetMenuInfoNum("Activity", 1);
            }
            else
            {
                App.game.localUserData.menuMgr.SetMenuInfoNum("Activity", 0);
            }
            App.game.guiMgr.CloseFrame("Activity");
            UnRegister();


        }

        private void Activity_Close(string msg)
        {
            // The close button and background clicks both go through closeFrame, which also resets
            // isUpdate and shows the list again.
            closeFrame();
        }

        private void Activity_ClickBg(string msg)
        {
            closeFrame();
        }

        private void Activity_Tooltips(string msg)
        {
            int index = int.Parse(msg.Split(',')[0]);
            int id = int.Parse(msg.Split(',')[1]);
            int type = int.Parse(msg.Split(',')[2]);
            int num = int.Parse(msg.Split(',')[3]);
        }

        private void Activity_Recharge(string msg)
        {
            // The recharge button opens the growth fund panel only through the VIP check below.
            ShowGrowthFundPop();
        }

        private void ShowGrowthFundPop()
        {
            // The config value is parsed on each call. Players below it trigger a VIP lookup
            // request and set isFindVip. Everyone else goes straight to the panel with needExp 0
            // and the VIP check passed.
            int vipLevel = int.Parse(SysDef.GetConfig("activity_fund_require_vip"));
            #region 检查玩家的身份是否满足
            //1.vip等级
            if (App.game.localUserData.Vip < vipLevel)
            {
                isFindVip = true;
                MsgProfile.FindVip();
            }
            else
            {
                ShowGrowthFundPopVIPChecked(0, true);
            }
            #endregion
        }

        public void ShowGrowthFundPopVIPChecked(int needExp, bool vipFlag = false)
        {
            #region 1.检查vip
            int vipLevel = int.Parse(SysDef.GetConfig("activity_fund_require_vip"));
            string vipText = App.game.multiLangMgr.GetText("Activity_GF_VIP", new string[] { vipLevel.ToString() });
            string vipCheckText = string.Empty;
            // With needExp 0 no VIP shortfall line is shown.
            if (needExp != 0)
            {
                vipCheckText = App.game.multiLangMgr.GetText("Activity_GF_VIP_Check", new string[] { needExp.ToString() });
            }
            // The VIP pass flag is taken from the caller as given; this method does not compare
            // VIP levels itself.
            bool vipFlagResult = vipFlag;
            #endregion

            #region 2.检查钻石
            int require_diamond = int.Parse(SysDef.GetConfig("activity_fund_require_diamond"));
            string diamondText = App.game.multiLangMgr.GetText("Activity_GF_Diamond", new string[] { require_diamond.ToString() });
            string diamondCheckText = string.Empty;
            bool diamondFlag = true;
            // Example: with 500 required and 320 held, the check text shows a shortfall of 180 and
            // the diamond check fails.
            if (App.game.localUserData.Diaminds_Blue < require_diamond)
            {
                diamondCheckText = App.game.multiLangMgr.GetText("Activity_GF_Diamond_Check", new string[] { (require_diamond - App.game.localUserData.Diaminds_Blue).ToString() });
                diamondFlag = false;
            }
            #endregion
            // The texts and both flags go to the RechargeActivityGrowthFund component on Root's
            // growthFund child, which must exist.
            Root.transform.FindChild("growthFund").GetComponent<RechargeActivityGrowthFund>().SetInfo(vipText, vipCheckText, vipFlagResult, diamondText, diamondCheckText, diamondFlag);
        }

        private void Activity_Purchase(string msg)
        {
            // The purchase buttons in the main dialog and in the fund panel both send this same
            // request.
            MsgPayment.RequestFirstRechargeList();
        }

        private void Activity_Receive(string msg)
        {
            // msg carries the gift index as a plain integer; the subject's type comes from
            // activityInfo for the current activityID.
            MsgRechargeActivity.SendActivityButtonClick(new gift.ActivitySubject() { activity_id = activityID, type = (gift.ActivityType)ActivityListFrame.activityInfo[activityID] }, int.Parse(msg));
        }

        private void Activity_Banner()
        {
            MsgRechargeActivity.SendActivityBannerClick(new gift.ActivitySubject() { activity_id = activityID, type = (gift.ActivityType)ActivityListFrame.activityInfo[activityID] });
        }

        private void Activity_Tag(string msg)
        {
            // msg has the form "type,id" and is parsed directly; unlike Receive, it does not
            // consult activityID or activityInfo.
            MsgRechargeActivity.SendActivityShow(new gift.ActivitySubject() { type = (gift.ActivityType)(int.Parse(msg.Split(',')[0])), activity_id = int.Parse(msg.Split(',')[1]) });
        }

        private void Activity_GF_Close(string msg)
        {
        }

        private void Activity_GF_Recharge(string msg)
        {
            // The fund panel's recharge button reports a banner click for the current activity.
            Activity_Banner();
        }

        private void Activity_GF_Purchase(string msg)
        {
            MsgPayment.RequestFirstRechargeList();
        }



        /*********************
        *Frame interface
        * ******************/
        public void UpdateUI()
        {
            gift.ActivitySubject activitySubject = new gift.ActivitySubject();
            activitySubject.activity_id = activityID;
			activitySubject.type = (gift.ActivityType)ActivityListFrame.activityInfo[activityID];

            // isUpdate is raised before the show request goes out and is only cleared again in
            // closeFrame.
            isUpdate = true;
            MsgRechargeActivity.SendActivityShow(activitySubject);
        }
        /// <summary>
        /// Static, so its value carries over between frame instances.
        /// </summary>
        public static bool isUpdate = false;

        //关闭frame
        private void closeFrame()
        {
            App.game.guiMgr.CloseFrame("Activity");
            UnRegister();
            isUpdate = false;
            // The list may already be unregistered, in which case only this frame closes.
            if (ActivityListFrame.Instance != null)
            {
                ActivityListFrame.Instance.showFrame(true);
            }
        }

        public bool isFindVip = false;
        public void initTitle(string activityTime, string activityContent, bool buttonActive)
        {
                // These forwarding methods all go through RechargeActivity.Instance, which must be
                // live while they are called.
                RechargeActivity.Instance.setActivityTime(activityTime);
                RechargeActivity.Instance.setActivityContent(activityContent);
                RechargeActivity.Instance.setButtonPurchaseActive(buttonActive);
            
        }
        public void addGift(bool receiveActive, bool hasReveiveActive, bool cantReceiveActive, bool purchaseActive, bool cantPurchaseActive, string title = "", int price = 0, int times = 0, string tag = "", string warning = "")
        {
                // The parameter order differs from this method's own: the title moves to the first
                // position.
                RechargeActivity.Instance.addGift(title, receiveActive, hasReveiveActive, cantReceiveActive, purchaseActive, cantPurchaseActive, price, times, tag, warning);
        }

        public void resetGift(int index, bool receiveActive, bool hasReveiveActive, bool cantReceiveActive, bool purchaseActive, bool cantPurchaseActive, int times)
        {
                // The trailing text argument is always an empty string here.
                RechargeActivity.Instance.resetGift(index, receiveActive, hasReveiveActive, cantReceiveActive, purchaseActive, cantPurchaseActive, times, string.Empty);
        }

        public void removeAllGift()
        {
                RechargeActivity.Instance.removeAllGift();
        }
        public void addItemOfGift(string bg, string icon, string name, int num, string tag)
        {
                RechargeActivity.Instance.addItemOfGift(bg, icon, name, num, tag);
        }

        System.DateTime activityEndTime;
        bool startCountDown = false;
        int activityId = 0;
        public void setRemainTime(int endTime = 0)
        {
            if (endTime != 0)
            {
                // The end time is converted with TimeMgr.FormatStamp, and the countdown stays
                // active until that moment passes.
                activityEndTime = TimeMgr.FormatStamp(endTime);
                startCountDown = true;
            }

            if (startCountDown)
            {
                if (App.game.timeMgr.NowEarlierThanIt(activityEndTime))
                {
                    // dt is now minus the end time, so it is negative while the end lies ahead.
                    // For example, 2 days 3 hours 5 minutes left gives Days -2, Hours -3 and
                    // Minutes -5, shown as 2, 3 and 5 after Abs.
                    TimeSpan dt = App.game.timeMgr.DtResult.Subtract(activityEndTime);
                    {
                        RechargeActivity.Instance.setRemainTime(App.game.multiLangMgr.GetText("Activity_Countdown", new string[] { Mathf.Abs(dt.Days).ToString(), Mathf.Abs(dt.Hours).ToString(), Mathf.Abs(dt.Minutes).ToString() }));
                    }
                    
                }
                else
                {
                    // Stops the countdown after showing zeros once, so later Update calls do
                    // nothing until a new end time arrives.
                    startCountDown = false;
                    {
                        RechargeActivity.Instance.setRemainTime(App.game.multiLangMgr.GetText("Activity_Countdown", new string[] { "0", "0", "0" }));
                    }
                }
            }
        }

        int canReceiveNumb = 0;
        bool countdownFlag = false;
        DateTime objTime;
        bool resetRewardPos = true;
    }
}
