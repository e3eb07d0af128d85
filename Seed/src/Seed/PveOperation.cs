/*
 * Handles PVE sweep and challenge-entry purchases through static fields shared between calls.
 * SweepOperation stores the map and sweep count, then either sends the sweep request at once when
 * free sweeps cover it, or opens a purchase dialog priced for the shortfall. BuyEndSweep resends
 * using the stored map and count, so SweepOperation must run first. BuyChallenge(int) stores the
 * map ID that the parameterless BuyChallenge later sends.
 */
using UnityEngine;

namespace Seed
{
  internal class PveOperation
  {
    private static int Sweep_MapId = 0;
    private static int Sweep_Times = 0;
    private static int Sweep_Purchase;

    private static int Challenge_Mapid;

    public static void SweepOperation(int mapId, int times)
    {
      Sweep_MapId = mapId;
      Sweep_Times = times;
      // With 3 free sweeps and times = 5, 3 - 5 = -2 is below zero, so the dialog is opened for 2
      // paid sweeps.
      if (App.game.localUserData.SinglePveData.sweep_freetimes - times >= 0)
      {
        BeginSweep(times);
      }
      else
      {
        BuySweep(times - App.game.localUserData.SinglePveData.sweep_freetimes);
      }
    }

    private static void BeginSweep(int times)
    {
      MsgPVE.SendSweep(Sweep_MapId, times);
    }

    public static void BuyEndSweep()
    {
      MsgPVE.SendSweep(Sweep_MapId, Sweep_Times);
    }

    private static void BuySweep(int sweep)
    {
      // The shown price is the configured unit price times the shortfall, e.g. 10 × 2 = 20;
      // int.Parse throws if the config value is not an integer.
      PurchaseDialogFrame.Purchase(
        App.game.multiLangMgr.GetText("buy_sweep_details", new string[] { sweep.ToString() }),
        App.game.multiLangMgr.GetText("buy_sweep_title"),
        App.game.multiLangMgr.GetText("Price") + ":",
        (int.Parse(SysDef.GetConfig("pve_sweep_purchase_price")) * sweep).ToString(),
        "coin_icon",
        32,
        32,
        new PurchaseCallBack(BuySweep));

      Sweep_Purchase = sweep;
    }

    private static void BuySweep()
    {
    }

    public static void BuyChallenge(int mapId)
    {
      Challenge_Mapid = mapId;
      s_pve_info.s_pve_info_data everymap_data = s_pve_info.GetDataById(mapId);
      if (everymap_data.type == 1 || everymap_data.type == 2)
      {
      }
      else if (everymap_data.type == 3 || everymap_data.type == 4)
      {
        MultiPVEUserData.MapInfo everymap_info = App.game.localUserData.MultiPveData.mapList[mapId];
        s_vip_info.s_vip_info_data vip_data = s_vip_info.GetDataById(App.game.localUserData.Vip);
      }
    }

    private static void BuyChallenge()
    {
      // Uses the map ID stored by BuyChallenge(int) and requests one extra entry for that map.
      MsgPVE.SendMapLimitAdd(Challenge_Mapid, 1);
    }

    private static void UpgradeVip()
    {
      // Requests fresh VIP and VIP gift data, then resets VipMgr's item state.
      MsgProfile.FindVip();
      MsgGift.FindGiftVip();
      VipMgr.Instance.InitItemState();
    }
  }
}
