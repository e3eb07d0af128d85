/*
 * Runs the privileged card window: it shows each card's price, remaining days and description, and
 * handles buying a card. Init fills in the prices of cards 1 to 3 and selects card 1. A buy button
 * stores the chosen card in buyType and opens a hint with the price. Confirming pays at once on
 * App Store builds; other builds request an order and pay in HandleCreateOrder.
 * PlatformRechargeCallBack starts a connecting overlay, which Update ends after three seconds.
 * ResponsePrivilegeCardBuy records an owned card and refreshes the display.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;
using Seed;

namespace Seed
{
    class PrivilegedFrame : GUIFrame
    {
        /// <summary>
        /// Cards the player holds, filled by ResponsePrivilegeCardBuy, emptied in UnRegisteEvents
        /// and searched by ClickTitleIcon to decide between showing remaining days and allowing a
        /// purchase.
        /// </summary>
        public List<PrivilegedInfoS> privilegedInfoList = new List<PrivilegedInfoS>();

        /// <summary>
        /// id is the 1-based card type; time is the day count shown as remaining.
        /// </summary>
        public struct PrivilegedInfoS
        {
            public int id;
            public int time;
        }

        public PrivilegedFrame()
        {
           
        }

        public static PrivilegedFrame Instance = null;
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PrivilegedFrame>("Privileged");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Privileged", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Privileged_Buy", new GUIMgr.ButtonEvent(Privileged_Buy));
            App.game.guiMgr.RegisterEvent("Privileged_Btn", new GUIMgr.ButtonEvent(Privileged_Btn));
            App.game.guiMgr.RegisterEvent("Privileged_Hint_Close", new GUIMgr.ButtonEvent(Privileged_Hint_Close));
            App.game.guiMgr.RegisterEvent("Privileged_Hint_Buy", new GUIMgr.ButtonEvent(Privileged_Hint_Buy));
            App.game.guiMgr.RegisterCloseEvent("Privileged", new GUIMgr.ButtonEvent(Privileged_Hint_Close));
            
        }

        public override void UnRegisteEvents()
        {
            privilegedInfoList.Clear();
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Privileged_Buy");
            App.game.guiMgr.UnRegisterEvent("Privileged_Btn");
            App.game.guiMgr.UnRegisterEvent("Privileged_Hint_Close");
            App.game.guiMgr.UnRegisterEvent("Privileged_Hint_Buy");
            App.game.guiMgr.UnRegisterCloseEvent("Privileged");
        }
        
        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
            // A StartConnectTime of 0 means no connecting overlay is waiting to be closed.
            if (StartConnectTime != (long)0)
            {
                // A tick is 100 ns, so 30,000,000 ticks is 3 seconds. After that the overlay ends
                // and the timer goes back to 0, so it fires once.
                if (DateTime.Now.Ticks - StartConnectTime > 30000000)
                {
                    ConnectingFrame.EndConnect();
                    StartConnectTime = (long)0;
                }
            }
        }

        /// <summary>
        /// 1-based card id from the last Privileged_Buy. The hint window, Privileged_Hint_Buy and
        /// the later HandleCreateOrder all read it, so it must not change while an order is
        /// pending.
        /// </summary>
        int buyType;

        /// <summary>
        /// Start time in ticks of the connecting overlay, or 0 when none is running. It is static,
        /// while only the instance's Update checks it.
        /// </summary>
        public static long StartConnectTime; 
        public void PlatformRechargeCallBack(JSONObject obj)
        {
            // A callback that arrives after the frame has been unregistered shows no overlay.
            if (Instance == null)
            {
                return;
            }
            ConnectingFrame.StartConnect(string.Empty);
            StartConnectTime = DateTime.Now.Ticks;
        }

        public void Privileged_Close()
        {
            App.game.guiMgr.CloseFrame("Privileged");
            PrivilegedFrame.UnRegister();
        }

        void Privileged_Buy(string msg)
        {
            // The button message is a zero-based index, so "0" selects card 1; int.Parse throws on
            // text that is not a number.
            buyType = int.Parse(msg) + 1;
            Privileged_Hint_Win();
        }

        void Privileged_Btn(string msg)
        {
            int type = int.Parse(msg) + 1;
            ClickTitleIcon(type);
        }

        void Privileged_Hint_Win()
        {
            // The card row's buyid selects the recharge row. Without a recharge row no hint is
            // shown.
            s_privileged_info.s_privileged_info_data infoData = s_privileged_info.GetDataById(buyType);
            s_recharge_info.s_recharge_info_data rechargeData = s_recharge_info.GetDataById(infoData.buyid);
            if (rechargeData == null)
            {
                return;
            }
            // SetHint(false) here and SetHint(true) on close switch the hint panel between its two
            // states.
            Privileged.Instance.SetHint(false);
            // App Store builds show the recharge row's cost1; all others show cost.
            if (PlatformDefine.isAppStore)
            {
                Privileged.Instance.SetHintInfo(
                    App.game.multiLangMgr.GetText("privileged_buy_for_day",
                    new string[] { CommonTools.GetPrivilegedText(buyType), infoData.time.ToString() }),
                   App.game.multiLangMgr.GetText(PlatformDefine.getMultiLangID(700593), new string[] { rechargeData.cost1.ToString() })
                   );
            }
            else
            {
                Privileged.Instance.SetHintInfo(
                    App.game.multiLangMgr.GetText("privileged_buy_for_day",
                    new string[] { CommonTools.GetPrivilegedText(buyType), infoData.time.ToString() }),
                    App.game.multiLangMgr.GetText(PlatformDefine.getMultiLangID(700593), new string[] { rechargeData.cost.ToString() })
                    );
            }
        }

        void Privileged_Hint_Close(string msg)
        {
            Privileged.Instance.SetHint(true);
            // Closing the hint also releases RechargeTapFrame when one is open.
            if (RechargeTapFrame.Instance != null)
            {
                RechargeTapFrame.Instance.Release();
            }
        }

        void Privileged_Hint_Buy(string msg)
        {
            s_privileged_info.s_privileged_info_data infoData = s_privileged_info.GetDataById(buyType);
            if (infoData == null)
            {
                return;
            }

            // On App Store the payment starts at once, with the bundleid as order id, and the hint
            // closes. Otherwise a server order is requested, and the flow goes on in
            // HandleCreateOrder.
            if (PlatformDefine.isAppStore)
            {
                s_recharge_info.s_recharge_info_data rechargeData = s_recharge_info.GetDataById(infoData.buyid);
                if (rechargeData != null)
                {
                    PlatformHelper.PayByRechargeInfo(
                        rechargeData.bundleid, rechargeData, 0, null);
                }
                Privileged_Hint_Close(string.Empty);
            }
            else
            {
                MsgPayment.RequestCreateOrder(infoData.buyid);
            }
        }

        /// <summary>
        /// Receives the created order and pays for the card in buyType with the given order id,
        /// amount and sign. The hint closes even when the card or recharge row is missing.
        /// </summary>
        public void HandleCreateOrder(string orderid, int vcamount = 0, string sign = null)
        {
            s_privileged_info.s_privileged_info_data infoData = s_privileged_info.GetDataById(buyType);
            if (infoData != null)
            {
                s_recharge_info.s_recharge_info_data rechargeData = s_recharge_info.GetDataById(infoData.buyid);
                if (rechargeData != null)
                {
                    PlatformHelper.PayByRechargeInfo(orderid, rechargeData, vcamount, sign);
                }
            }
            Privileged_Hint_Close(string.Empty);

        }

        public void Init()
        {
            s_privileged_info.s_privileged_info_data infoData = null;
            s_recharge_info.s_recharge_info_data rechargeData = null;
            string costMoney = string.Empty;
            
            // Card ids 1, 2 and 3; each one's price label uses cost1 or cost, like the hint
            // window.
            for(int i = 1; i < 4; i++)
            {
                infoData = s_privileged_info.GetDataById(i);
                rechargeData = s_recharge_info.GetDataById(infoData.buyid);
                if (PlatformDefine.isAppStore)
                {
                    costMoney = App.game.multiLangMgr.GetText(PlatformDefine.getMultiLangID(700595), new string[] { rechargeData.cost1.ToString() });
                } 
                else 
                {
                    costMoney = App.game.multiLangMgr.GetText(PlatformDefine.getMultiLangID(700595), new string[] { rechargeData.cost.ToString() });
                }
                Privileged.Instance.SetCostMoney(i, costMoney);
            }
            
            // The window opens on card 1 with the hint panel in the state that
            // Privileged_Hint_Close also sets.
            ClickTitleIcon(1);
            Privileged.Instance.SetHint(true);
        }

        /// <summary>
        /// Shows card type's remaining days and whether it can be bought. The first list entry with
        /// that id gives the days and blocks buying; if no entry matches, the days are 0 and buying
        /// is allowed.
        /// </summary>
        void ClickTitleIcon(int type)
        {
            int count = privilegedInfoList.Count;
            bool canbuy = true;
            int day = 0;
            for(int i = 0; i < count; i++)
            {
                if (privilegedInfoList[i].id == type)
                {
                    day = privilegedInfoList[i].time;
                    canbuy = false;
                    break;
                }
            }
            s_privileged_info.s_privileged_info_data infoData = s_privileged_info.GetDataById(type);
            string text = App.game.multiLangMgr.GetText("privileged_card_remain_day", new string[] { day.ToString() });
            string topText = App.game.multiLangMgr.GetText(infoData.text_top, (string[])null);
            Privileged.Instance.ShowBuyInfo(type, text, canbuy, topText);

            // infoData.text is a comma-separated list of numeric text ids; "12,34" makes two
            // description rows from texts 12 and 34.
            string[] descText = infoData.text.Split(',');
            count = descText.Length;
            Privileged.Instance.CreateDesc(count);
            for (int i = 0; i < count; ++i)
            {
                Privileged.Instance.SetDescInfo(i, App.game.multiLangMgr.GetText(int.Parse(descText[i]), (string[])null));
            }
        }

        /// <summary>
        /// Adds the bought card to the list without checking for an existing entry; ClickTitleIcon
        /// later reads the first entry that matches. It then shows the card as not buyable with its
        /// days and posts a tip naming the card and day count.
        /// </summary>
        public void ResponsePrivilegeCardBuy(int cardId, int day)
        {
            PrivilegedInfoS info;
            info = new PrivilegedInfoS();
            info.id = cardId;
            info.time = day;
            Instance.privilegedInfoList.Add(info);

            bool canbuy = false;
            int text = day;
            s_privileged_info.s_privileged_info_data infoData = s_privileged_info.GetDataById(cardId);
            string daytext = App.game.multiLangMgr.GetText("privileged_card_remain_day", new string[] { text.ToString() });
            string topText = App.game.multiLangMgr.GetText(infoData.text_top, (string[])null);
            Privileged.Instance.ShowBuyInfo(cardId, daytext, canbuy, topText);
            string txt = App.game.multiLangMgr.GetText("hint_privileged_get", new string[] { CommonTools.GetPrivilegedText(cardId), day.ToString() });

            ObtainTipsFrame.AddStringTip(txt);
            Privileged.Instance.SetHint(true);
        }
    }
}
