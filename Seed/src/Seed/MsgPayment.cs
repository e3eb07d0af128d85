/*
 * Handles the client side of recharging: it requests the recharge list, creates orders, reports
 * store receipts and reacts to payment results. Requests serialize a protobuf message and send it
 * with SysUtil.MsgIdSplice(29, n); the VIP query uses (10, 9). Several requests open the
 * ConnectingFrame overlay, and their replies close it. Replies refill the static moneyStatus table
 * and pass results to whichever recharge frame is open or to PlatformHelper. A finished payment
 * calls every delegate in syncLabList. RequestGooglePlayBilling is a coroutine that checks a store
 * purchase over HTTP and passes the reply text to a callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    class MsgPayment
    {
        public delegate void RechargeSucess();
        /// <summary>
        /// Called in registration order at the start of every PaymentResultResponse, before the
        /// reply is deserialized. RegisterSyncLab uses delegate equality, so the same method on the
        /// same target is added only once.
        /// </summary>
        public static List<RechargeSucess> syncLabList = new List<RechargeSucess>();
        /// <summary>
        /// Maps buy_id to days from the latest ShowListResponse. It is cleared and refilled on each
        /// reply, so no older entry survives. Dictionary.Add throws if one reply repeats a buy_id.
        /// </summary>
        public static Dictionary<int, int> moneyStatus = new Dictionary<int, int>();
        public static void RegisterSyncLab(RechargeSucess syncLab)
        {
            if (!syncLabList.Contains(syncLab))
            {
                syncLabList.Add(syncLab);
            }
        }

        public static void UnRegisterSyncLab(RechargeSucess synclab)
        {
            if (syncLabList.Contains(synclab))
            {
                syncLabList.Remove(synclab);
            }
        }

        /// <summary>
        /// Sends the VIP query and then the recharge list request, one after the other. The overlay
        /// starts only between the two sends, and ResponseFirstRechargeList closes it.
        /// </summary>
        public static void RequestFirstRechargeList()
        {
            //request vip first
            profile.FindVip _msgObj = new profile.FindVip();
            byte[] value = SysUtil.GetByteFromProtoBuf(_msgObj);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(10, 9), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("RequestFirstRechargeList");
            ConnectingFrame.StartConnect(string.Empty);
            payment.ShowList _msgObj2 = new payment.ShowList();
            byte[] value2 = SysUtil.GetByteFromProtoBuf(_msgObj2);
            NetMsg msg2 = new NetMsg(SysUtil.MsgIdSplice(29, 0), value2);
            App.game.netMgr.SendMsg(msg2);
            return;
        }
        public static void ResponseFirstRechargeList(NetMsg msg)
        {
            Debuger.Log("ResponseFirstRechargeList");
            ConnectingFrame.EndConnect();
            moneyStatus.Clear();
            payment.ShowListResponse _msgObj = new payment.ShowListResponse();
            _msgObj = SysUtil.DeserializeProtobuf<payment.ShowListResponse>(msg.Value);
            for (int i = 0; i < _msgObj.money_status.Count; ++i)
            {
                payment.ShowListResponse.MoneyStatus status = _msgObj.money_status[i];
                moneyStatus.Add(status.buy_id, status.days);
            }
            // On channels that need pay info first, the tab is not shown here;
            // PlatformHelper.RequestInfoFromChannel takes over instead.
            if (!PlatformDefine.isNeedRequestPayInfoFromChannel)
            {
                RechargeTapFrameShow();
            }
            else
            {
                PlatformHelper.RequestInfoFromChannel();
            }
            return;
        }

        /// <summary>
        /// An open RechargeTapFrame is reused and switched with InterChargeToRecharge(0); a new one
        /// is shown only when none exists.
        /// </summary>
        public static void RechargeTapFrameShow()
        {
            if (RechargeTapFrame.Instance != null)
            {
                RechargeTapFrame.Instance.InterChargeToRecharge(0);
            }
            else
            {
                RechargeTapFrame.Show();
            }
        }

        public static void PaymentResultResponse(NetMsg msg)
        {
            Debuger.Log("PaymentResultResponse");

            for (int i = 0; i < syncLabList.Count; ++i)
            {
                syncLabList[i]();
            }
            payment.PayResultResponse _msgObj = new payment.PayResultResponse();
            _msgObj = SysUtil.DeserializeProtobuf<payment.PayResultResponse>(msg.Value);
            s_recharge_info.s_recharge_info_data data = s_recharge_info.GetDataById(_msgObj.buy_id);
            // App Store builds record both Pay and PaySuccess; other builds record only
            // PaySuccess. data.name holds a numeric text id, which is parsed with int.Parse to get
            // the localized name.
            if (data != null && PlatformDefine.isAppStore)
            {
                PlatformStatistics.Pay(_msgObj.order_id, _msgObj.buy_id, _msgObj.diamond);
                PlatformStatistics.PaySuccess(_msgObj.order_id, App.game.multiLangMgr.GetText((int.Parse(data.name)), null), data.bundleid, data.cost, _msgObj.total);
            }
            else
            {
                PlatformStatistics.PaySuccess(_msgObj.order_id, App.game.multiLangMgr.GetText((int.Parse(data.name)), null), data.bundleid, data.cost, _msgObj.total);
            }
            if (RechargeFrame.Instance != null)
            {
                RechargeFrame.Instance.ServerRechargeCallBack();
            }
            App.game.localUserData.menuMgr.SetMenuInfoNum("rechargeGift", 1);
            // The list is requested again only while RechargeFrame is open. This refreshes
            // moneyStatus and, through ResponseFirstRechargeList, the recharge tab.
            if (RechargeFrame.Instance != null)
            {
                RequestFirstRechargeList();
            }

            // Both branches add data.cost to Account_rechargeamount. If cost has a fractional
            // part, Convert.ToInt32 rounds it to the nearest even integer on ties: 2.5 becomes 2
            // and 3.5 becomes 4.
            if (RechargeEffectFrame.Instance == null)
            {
                RechargeEffectFrame.Register();
                App.game.guiMgr.ShowFrame("RechargeEffect", false);
                RechargeEffectFrame.Instance.SetVal(_msgObj.diamond);
                SysDef.Account_rechargeamount += System.Convert.ToInt32(data.cost);
            }
            else
            {
                RechargeEffectFrame.Instance.SetVal(_msgObj.diamond);
                SysDef.Account_rechargeamount += System.Convert.ToInt32(data.cost);
            }

            // The tracking calls send data.cost as the price, with the currency fixed to "JPY" on
            // every platform.
            FoxPlugin.addParameter("_currency", "JPY");
            FoxPlugin.addParameter("_price", data.cost.ToString());
            FoxPlugin.sendLtv(8578);
            FoxPlugin.sendEventPurchase("purchase", null, null, null, null, string.Empty, data.cost, 1, "JPY");


        }

        private static void Compute_payamount(int diamond)
        {
        }

        /// <summary>
        /// Sends an empty message under (29, 12) without the overlay; no reply handler in this
        /// class is paired with it.
        /// </summary>
        public static void ResponseServerPaySuccess()
        {
            payment.TencentPayCallBack _msgObj = new payment.TencentPayCallBack();
            byte[] value = SysUtil.GetByteFromProtoBuf(_msgObj);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(29, 12), value);
            App.game.netMgr.SendMsg(msg);
            return;
        }

        /// <summary>
        /// A sign is added only when PlatformDefine.formatstr1 is non-empty and buy_id has a
        /// recharge row; otherwise the order is sent unsigned.
        /// </summary>
        public static void RequestCreateOrder(int buy_id)
        {
            ConnectingFrame.StartConnect(string.Empty);
            payment.CreateOrder _msgObj = new payment.CreateOrder();
            _msgObj.platform = PlatformDefine.platform;
            _msgObj.buy_id = buy_id;
            if (!string.IsNullOrEmpty(PlatformDefine.formatstr1))
            {
                s_recharge_info.s_recharge_info_data data = s_recharge_info.GetDataById(buy_id);
                if (data != null)
                {
                    // The arguments are, in order: the cost formatted "#.00", then the localized
                    // description, then the localized name. With "#.00", 6 becomes "6.00" and 0.5
                    // becomes ".50", because # drops a leading zero.
                    string[] formatArgs = { data.cost.ToString("#.00"), App.game.multiLangMgr.GetText(data.productdesc, null), App.game.multiLangMgr.GetText(int.Parse(data.name), null) };
                    _msgObj.sign = PlatformDefine.formatstring(PlatformDefine.formatstr1, formatArgs);
                    Debuger.Log("sign = " + _msgObj.sign);
                }
            }
            byte[] value = SysUtil.GetByteFromProtoBuf(_msgObj);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(29, 2), value);
            App.game.netMgr.SendMsg(msg);
            return;
        }

        public static void ResponseCreateOrder(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            payment.CreateOrderResponse _msgObj = new payment.CreateOrderResponse();
            _msgObj = SysUtil.DeserializeProtobuf<payment.CreateOrderResponse>(msg.Value);
            // RechargeBuyFrame takes precedence. PrivilegedFrame receives the order only when no
            // RechargeBuyFrame is open. If neither is open, the reply is dropped once the overlay
            // closes.
            if (RechargeBuyFrame.Instance != null)
            {
                RechargeBuyFrame.Instance.HandleCreateOrder(_msgObj.order_id, _msgObj.diamond, _msgObj.sign);
            }else if(PrivilegedFrame.Instance != null)
            {
                PrivilegedFrame.Instance.HandleCreateOrder(_msgObj.order_id, _msgObj.diamond, _msgObj.sign);
            }
            return;
        }

        public static void GetFirstRechargeReward()
        {
            ConnectingFrame.StartConnect(string.Empty);
            payment.GetFirstRechargeReward _msgObj = new payment.GetFirstRechargeReward();
        
            byte[] value = SysUtil.GetByteFromProtoBuf(_msgObj);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(29, 4), value);
            App.game.netMgr.SendMsg(msg);
            return;
        }

        /// <summary>
        /// On success, NewPackageFrame closes and the "rechargeGift" entry that
        /// PaymentResultResponse set is removed. On failure, only the overlay closes.
        /// </summary>
        public static void GetFirstRechargeRewardResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            payment.GetFirstRechargeRewardResponse _msgObj = new payment.GetFirstRechargeRewardResponse();
            _msgObj = SysUtil.DeserializeProtobuf<payment.GetFirstRechargeRewardResponse>(msg.Value);
            if (_msgObj.result)
            {
                if (NewPackageFrame.Instance != null)
                {
                    NewPackageFrame.Instance.CloseUI();
                }
                App.game.localUserData.menuMgr.RemoveMenuList("rechargeGift");
            }
        }
        public static void ResponsePrivilegeCardBuy(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            payment.PrivilegeCardBuyResponse _msgObj = SysUtil.DeserializeProtobuf<payment.PrivilegeCardBuyResponse>(msg.Value);
            if (PrivilegedFrame.Instance != null)
            {
                PrivilegedFrame.Instance.ResponsePrivilegeCardBuy(_msgObj.card_id, _msgObj.day);
            }
            Debuger.Log("ResponsePrivilegeCardBuy");
        }

        /// <summary>
        /// Matches on the last dot-separated part of bundleid, so "x.y.gem1" gives "gem1". Rows are
        /// scanned by id from 1 to GetDataCount(). The first row whose bundleid contains that part
        /// wins, so a lower-id "z.gem10" would match before "z.gem1". If no row matches, nothing is
        /// sent. No overlay is opened.
        /// </summary>
        public static void RequestApplePay(string bundleid,int receiptid, string receipt)
        {
            Debuger.Log("RequestApplePay");
            string[] keystr = bundleid.Split('.');
            for (int i = 1; i <= s_recharge_info.GetDataCount(); i++)
            {
                s_recharge_info.s_recharge_info_data data = s_recharge_info.GetDataById(i);
                if (data != null && data.bundleid.IndexOf(keystr[keystr.Length - 1]) >= 0)
                {
                    payment.ApplePay _msgObj = new payment.ApplePay();
                    _msgObj.type = PlatformDefine.getPlatform();
                    _msgObj.buy_id = data.id;
                    _msgObj.receipt = receipt;
                    // The cost in hundredths is cast to long, which drops any fraction left over;
                    // a cost of 3 gives 300.
                    _msgObj.amount = (long)(data.cost * 100);
                    _msgObj.order_id = receiptid;
                    byte[] value = SysUtil.GetByteFromProtoBuf(_msgObj);
                    NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(29, 6), value);
                    App.game.netMgr.SendMsg(msg);
                    Debuger.Log("==========Send ApplePay Request::type:" + _msgObj.type + "buy_id:" + _msgObj.buy_id + "receipt:" + _msgObj.receipt + "amount:" + _msgObj.amount + "order_id:" + _msgObj.order_id + "==================");
                    break;
                }
            }
        }

        public static void ApplePayResponse(NetMsg msg)
        {
            Debuger.Log("ApplePayResponse");
            payment.ApplePayResponse _msgObj = SysUtil.DeserializeProtobuf<payment.ApplePayResponse>(msg.Value);
            PlatformHelper.ApplePayResponse(_msgObj.order_id, _msgObj.result);
        }

        /// <summary>
        /// Must run through StartCoroutine; it resumes when the WWW request finishes. argument
        /// holds '|'-separated fields, and how many are read depends on the platform id: ids 78 and
        /// 84 read three, ids 76 and 600 read two and build the same query, and the rest read one.
        /// An unknown id requests the base URL unchanged.
        /// </summary>
        public static System.Collections.IEnumerator RequestGooglePlayBilling(string argument, System.Action<string> onRespones)
        {
            string requestURL = SysDef.HTTP_KOREA_BILLING_URL;
            string[] arguments = argument.Split('|');
            Debuger.Log("==============argument:" + argument + "======================");
            Debuger.Log("=============arguments:" + arguments + "======================");
            switch (PlatformDefine.getPlatformID())
            {
                case 76:
                    requestURL += "Google?purchase=" + arguments[0] + "&signature=" + SysUtil.Escape(arguments[1]) + "&type=" + PlatformDefine.getPlatform();
                    break;
                case 77:
                    requestURL += "KNaver?paymentSeq=" + SysUtil.Escape(arguments[0]) + "&type=" + PlatformDefine.getPlatform();
                    break;
                case 83:
                    requestURL += "KANaver?paymentSeq=" + SysUtil.Escape(arguments[0]) + "&type=" + PlatformDefine.getPlatform();
                    break;
                case 78:
                case 84:
                    requestURL += "KTStore?txid=" + arguments[1] + "&appId=" + arguments[0] + "&signData=" + SysUtil.Escape(arguments[2]) + "&type=" + PlatformDefine.getPlatform();
                    break;
                case 79:
                case 85:
                    requestURL += "KaKao?order_token=" + SysUtil.Escape(arguments[0]) + "&type=" + PlatformDefine.getPlatform();
                    break;
                case 600:
                    requestURL += "Google?purchase=" + arguments[0] + "&signature=" + SysUtil.Escape(arguments[1]) + "&type=" + PlatformDefine.getPlatform();
                    break;
                default:
                    break;
            }
            Debuger.Log("======================Request URL:" + requestURL + " ==========================");
            WWW www = new WWW(requestURL);
            yield return www;
            Debuger.Log("====================Response Body:" + www.text + " Response Error:" + www.error + "================");
            // An empty body is reported as "Empty" before the error is checked, so a failed
            // request that returns no body gives "Empty" rather than "Error".
            if (string.IsNullOrEmpty(www.text))
            {
                Debuger.Log("=====Empty===");
                onRespones("Empty");
                yield break;
            }
            if (!System.String.IsNullOrEmpty(www.error))
            {
                Debuger.Log("=====Error===");
                onRespones("Error");
                yield break;
            }
            Debuger.Log("========BeforOnResponse===");
            onRespones(www.text);
            Debuger.Log("========AfterOnResponse===");
        }
        /// <summary>
        /// Passes the server's order_id and result for a store purchase on to
        /// PlatformHelper.KoreaPayResponse.
        /// </summary>
        public static void GooglePlayBillingResponse(NetMsg msg)
        {
            Debuger.Log("ApplePayResponse");
            payment.GooglePayResponse _msgObj = SysUtil.DeserializeProtobuf<payment.GooglePayResponse>(msg.Value);
            PlatformHelper.KoreaPayResponse(_msgObj.order_id, _msgObj.result);
        }
    }
}
