using System.Collections.Generic;
using Boomlagoon.JSON;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The recharge packs ("Recharge"): one tile a diamond pack or month card of the recharge
    /// table, and the VIP experience towards the next level. A tile opens the buy dialog.
    /// </summary>
    class RechargeFrame : GUIFrame
    {
        public static RechargeFrame Instance = null;

        private const int Columns = 4;
        private static readonly Vector3 TileStep = new Vector3(220f, -260f, 0f);
        private List<int> buyIds = new List<int>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<RechargeFrame>("Recharge");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Recharge_Item", Recharge_Item);
            PlatformHelper.RegisterFunc(PLATFORM_CALLBACK_FUN.RECHARGE, PlatformRechargeCallBack);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Recharge_Item");
        }

        public override void Start()
        {
            // The tiles are copies of the template, whose button sends the tile's index.
            Recharge.Instance.CopyItem.transform.FindChild("bg").GetComponent<NGUIButtonEvent>().EventName = "Recharge_Item";
            ShowItems();
            ShowVip();
        }

        /// <summary>
        /// Diamond packs (type 1) show their bonus, or the double badge before their first buy;
        /// month cards (type 2) show their diamonds and, while running, the days left.
        /// </summary>
        private void ShowItems()
        {
            Recharge.Instance.ClearItems();
            buyIds.Clear();
            for (int id = 1; id <= s_recharge_info.GetDataCount(); id++)
            {
                s_recharge_info.s_recharge_info_data data = s_recharge_info.GetDataById(id);
                if (data == null || (data.type != 1 && data.type != 2))
                {
                    continue;
                }
                int days;
                bool bought = MsgPayment.moneyStatus.TryGetValue(id, out days);
                LOGOTYPE logo = LOGOTYPE.NONE;
                DESCTYPE desc;
                int num1 = data.diamond;
                int num2 = 0;
                if (data.type == 1)
                {
                    desc = bought ? DESCTYPE.COINPACKAGE : DESCTYPE.COINPACKAGE_FIRST;
                    if (!bought)
                    {
                        logo = LOGOTYPE.DOUBLE;
                    }
                    else
                    {
                        num1 = data.extra;
                    }
                }
                else if (days > 0)
                {
                    desc = DESCTYPE.MONTHCARD_LEFTDAY;
                    num1 = days;
                    num2 = data.diamond;
                }
                else
                {
                    desc = DESCTYPE.MONTHCARD;
                }
                int index = buyIds.Count;
                Vector3 offset = new Vector3(TileStep.x * (index % Columns), TileStep.y * (index / Columns), 0f);
                Recharge.Instance.AddItem(index, offset, logo, data.icon, App.game.multiLangMgr.GetText(int.Parse(data.name)), GetPrice(data), string.Empty, desc, num1, num2);
                buyIds.Add(id);
            }
        }

        private void ShowVip()
        {
            VipInfo vip = VipMgr.Instance.CurVipInfo;
            s_vip_info.s_vip_info_data next = s_vip_info.GetDataById(vip.level);
            int need = next == null ? 0 : next.value;
            Recharge.Instance.SetExp(vip.exp, need);
            Recharge.Instance.SetNeedRechargeNum(Mathf.Max(need - vip.exp, 0));
        }

        public static string GetPrice(s_recharge_info.s_recharge_info_data data)
        {
            return App.game.multiLangMgr.GetText(PlatformDefine.getMultiLangID(700593), (PlatformDefine.isAppStore ? data.cost1 : data.cost).ToString());
        }

        private void Recharge_Item(string msg)
        {
            RechargeBuyFrame.Show(buyIds[int.Parse(msg)]);
        }

        /// <summary>
        /// The store took the payment: wait for the server's result.
        /// </summary>
        public void PlatformRechargeCallBack(JSONObject obj)
        {
            ConnectingFrame.StartConnect(string.Empty);
        }

        /// <summary>
        /// The server's payment result came: the wait ends (the packs and VIP are asked again).
        /// </summary>
        public void ServerRechargeCallBack()
        {
            ConnectingFrame.EndConnect();
        }
    }
}
