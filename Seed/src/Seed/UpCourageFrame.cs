/*
 * Dialog for raising courage in the world boss activity. Start sets the detail text and calls
 * ValueUpdate, which reads the power-up price from activity config type 21 and shows the cost icon
 * and owned/needed diamonds; the confirm button sends the courage-up request and the close button
 * or close event unregister the frame.
 */
using UnityEngine;
using System;
using Boomlagoon.JSON;

namespace Seed
{
    class UpCourageFrame : GUIFrame
    {		
        public static UpCourageFrame Instance = null;

        #region Register&UnRegister
        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<UpCourageFrame>("UpCourage");

            // With isShow false the frame is registered but stays hidden.
            if(isShow)
                App.game.guiMgr.ShowFrame("UpCourage");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("UpCourage");
        }
        #endregion//Register&UnRegister

        #region Events
        public override void RegisterEvents()
        {
            Instance = this;

            App.game.guiMgr.RegisterEvent("UpCourage_Sure", UpCourage_Sure);
            App.game.guiMgr.RegisterEvent("UpCourage_Close", UpCourage_Close);
            App.game.guiMgr.RegisterCloseEvent("UpCourage", UpCourage_Close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("UpCourage_Sure");
            App.game.guiMgr.UnRegisterEvent("UpCourage_Close");
            App.game.guiMgr.UnRegisterCloseEvent("UpCourage");
            Instance = null;
        }
        #endregion//Events

        #region 系统函数
        public override void Start()
        {
            base.Start();
            UpCourage.Instance.CourageDetails.text = App.game.multiLangMgr.GetText(700439);
            ValueUpdate();
        }

        public override void Update()
        {
            base.Update();
        }
        #endregion//系统函数

        private void UpCourage_Sure(string msg)
        {
            // Only sends the request; ValueUpdate is public so the displayed values can be
            // refreshed afterward.
            MsgBoss.SendWorldBossCourageUp();
        }

        private void UpCourage_Close(string msg)
        {
            UnRegister();
        }

        public void ValueUpdate()
        {
            int data = ActivityMainUIFrame.Instance.upCourage;

            // Resets the limit notice to hidden and the button to shown on each refresh.
            UpCourage.Instance.Limit.SetActive(false);
            UpCourage.Instance.Button.SetActive(true);

            JSONObject json = JSONObject.Parse(MsgActivities.getJasonAryByType(21, 0));
            JSONObject powerup = json.GetObject("power_up");
            // The price array holds the currency type at index 0 and the amount at index 1.
            JSONArray price = powerup.GetArray("price");

            string needDiacount = string.Empty;
            string type = string.Empty;
            string iconName = string.Empty;

            if (price != null)
            {
                // Each element may come as a string or a number; an empty Str means the Number
                // field is used, so a price of [3, 50] gives type 3 and amount 50.
                if(string.IsNullOrEmpty(price[1].Str))
                    needDiacount = price[1].Number.ToString();
                else
                    needDiacount = price[1].Str;

                if(string.IsNullOrEmpty(price[0].Str))
                    type = price[0].Number.ToString();
                else
                    type = price[0].Str;
            }

            // The type must parse as an integer; it selects the icon from resource category 17.
            int id = Int32.Parse(type);
            iconName = CommonTools.GetPackageResIconName(17, id);
            UpCourage.Instance.icon.spriteName = iconName;
            // Shown as owned/needed, for example 120/50 with 120 blue diamonds and a price of 50.
            UpCourage.Instance.Diamond.text = App.game.localUserData.Diaminds_Blue.ToString() + "/" + needDiacount;

            UpCourage.Instance.CourageNum.text = string.Empty;
            UpCourage.Instance.CourageDamage.text = string.Empty;
        }
    }
}
