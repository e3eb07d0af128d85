/*
 * Holds the pet draw activity's data, which other code writes into the public fields, and drives
 * the PetOpenTreasure view. The diamond side and the resource side each have their own free
 * countdown, query flag and draw count. Update counts both down and asks for each side's state
 * once when it runs out. ResponseFindLucky records which side is free. ResponseReceiveLucky keeps
 * the ids just won, so that later UpdatePower calls show the power only for those ids.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The pet draw ("PetOpenTreasure"): one or ten draws for diamonds (the activity's draw while an
    /// activity runs) or for resources, each side with its own free time; the pets won show below
    /// with their combat power once the server tells it.
    /// </summary>
    class PetOpenTreasureFrame : GUIFrame
    {
        public static PetOpenTreasureFrame Instance = null;

        public int currency;
        public int one_price;
        public int ten_price;
        public string base_pic = string.Empty;
        public long begin_date;
        public long end_date;
        public string summary = string.Empty;
        public string describe = string.Empty;
        public string actName = string.Empty;
        public string oneDrop = string.Empty;
        public string tenDrop = string.Empty;
        public int activityId;
        /// <summary>
        /// Seconds until the diamond side's next free draw; at or below 0 a free draw can be taken.
        /// </summary>
        public float RemainTimeDia;
        public float RemainTimeRes;
        /// <summary>
        /// 0 until that side's state query is sent and 1 after it; nothing in this class sets them
        /// back to 0.
        /// </summary>
        public int NeedRefreshTimeDia;
        public int NeedRefreshTimeRes;
        /// <summary>
        /// Draw counts shown in the luck labels; this class only reads them.
        /// </summary>
        public int RemainLuckTimeDia;
        public int RemainLuckTimeRes;

        /// <summary>
        /// Tracks only the diamond side; the resource side's free state goes to the view alone.
        /// </summary>
        private bool diaFree;
        /// <summary>
        /// The ids from the last draw only, replaced on each draw.
        /// </summary>
        private List<int> gainIds = new List<int>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetOpenTreasureFrame>("PetOpenTreasure");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PetOpenTreasure_DiaOne", PetOpenTreasure_DiaOne);
            App.game.guiMgr.RegisterEvent("PetOpenTreasure_DiaTen", PetOpenTreasure_DiaTen);
            App.game.guiMgr.RegisterEvent("PetOpenTreasure_ResOne", PetOpenTreasure_ResOne);
            App.game.guiMgr.RegisterEvent("PetOpenTreasure_ResTen", PetOpenTreasure_ResTen);
            App.game.guiMgr.RegisterCloseEvent("PetOpenTreasure", PetOpenTreasure_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("PetOpenTreasure_DiaOne");
            App.game.guiMgr.UnRegisterEvent("PetOpenTreasure_DiaTen");
            App.game.guiMgr.UnRegisterEvent("PetOpenTreasure_ResOne");
            App.game.guiMgr.UnRegisterEvent("PetOpenTreasure_ResTen");
            App.game.guiMgr.UnRegisterCloseEvent("PetOpenTreasure");
        }

        /// <summary>
        /// Shows the pet activity: name, dates, texts and prices.
        /// </summary>
        public void InitStart()
        {
            PetOpenTreasure view = PetOpenTreasure.Instance;
            view.basePic.SetTexture(base_pic);
            view.nameLab.text = actName;
            System.DateTime begin = TimeMgr.FormatStamp(begin_date);
            System.DateTime end = TimeMgr.FormatStamp(end_date);
            view.timeLab.text = App.game.multiLangMgr.GetText(21000000, begin.Month, begin.Day, end.Month, end.Day);
            view.summaryLab.text = summary;
            view.describeLab.text = describe;
            view.onePriceLab.text = one_price.ToString();
            view.tenPriceLab.text = ten_price.ToString();
        }

        public void ResponseFindLucky(MsgGift.OpenTreasureTypeE type, bool free)
        {
            // Any type other than PetCostRes counts as the diamond side.
            if (type == MsgGift.OpenTreasureTypeE.PetCostRes)
            {
                PetOpenTreasure.Instance.SetOneCostResFree(free);
            }
            else
            {
                diaFree = free;
                PetOpenTreasure.Instance.SetOneCostDiamondFree(free);
            }
            UpdateUseInfo();
        }

        /// <summary>
        /// The pets (or items) a draw gave.
        /// </summary>
        public void ResponseReceiveLucky(MsgGift.OpenTreasureTypeE type, lib.ItemType[] types, int[] ids, int[] nums, int id)
        {
            gainIds = new List<int>(ids);
            // The old power text is cleared until UpdatePower reports a pet from this draw.
            PetOpenTreasure.Instance.powerLab.text = string.Empty;
            PetOpenTreasure.Instance.rewards.Show(types, ids, nums);
            UpdateUseInfo();
        }

        public void UpdateUseInfo()
        {
            PetOpenTreasure.Instance.luckDiaLab.text = RemainLuckTimeDia.ToString();
            PetOpenTreasure.Instance.luckResLab.text = RemainLuckTimeRes.ToString();
            PetOpenTreasure.Instance.resLab.text = ShopMgr.Instance.GetResNum(currency).ToString();
        }

        /// <summary>
        /// The combat power of a pet just won.
        /// </summary>
        public void UpdatePower(int petId, int combat)
        {
            // After winning ids 5 and 8, a power for id 8 is shown and one for id 3 is ignored.
            // Item ids are in the list too, and they are matched the same way.
            if (gainIds.Contains(petId))
            {
                PetOpenTreasure.Instance.powerLab.text = App.game.multiLangMgr.GetText("pet_combat", combat);
            }
        }

        public override void Update()
        {
            // The two countdowns run on their own, and each sends at most one query.
            if (RemainTimeDia > 0f)
            {
                RemainTimeDia -= Time.deltaTime;
                PetOpenTreasure.Instance.freeDiaLab.text = TimeMgr.SecondToHHMMSS((int)RemainTimeDia, ":");
                if (RemainTimeDia <= 0f && NeedRefreshTimeDia == 0)
                {
                    NeedRefreshTimeDia = 1;
                    // While an activity runs, the diamond side's state is asked for as
                    // PetActivity; with no activity it is asked for as PetCostRes.
                    MsgGift.SendFindLucky(activityId != 0 ? MsgGift.OpenTreasureTypeE.PetActivity : MsgGift.OpenTreasureTypeE.PetCostRes);
                }
            }
            if (RemainTimeRes > 0f)
            {
                RemainTimeRes -= Time.deltaTime;
                PetOpenTreasure.Instance.freeResLab.text = TimeMgr.SecondToHHMMSS((int)RemainTimeRes, ":");
                if (RemainTimeRes <= 0f && NeedRefreshTimeRes == 0)
                {
                    NeedRefreshTimeRes = 1;
                    MsgGift.SendFindLucky(MsgGift.OpenTreasureTypeE.PetCostRes);
                }
            }
        }

        private void DrawDia(bool ten)
        {
            // Only a single draw can be free, and only when the server said so and the diamond
            // countdown is over; ten draws always need ten_price.
            bool free = !ten && diaFree && RemainTimeDia <= 0f;
            if (!free && ShopMgr.Instance.GetResNum(currency) < (ten ? ten_price : one_price))
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("open_treasure_not_enough"));
                return;
            }
            // activityId 0 sends PetCostDiamond; any other id sends the activity's draw.
            MsgGift.SendReceiveLucky(activityId != 0 ? MsgGift.OpenTreasureTypeE.PetActivity : MsgGift.OpenTreasureTypeE.PetCostDiamond, ten, activityId);
        }

        private void PetOpenTreasure_DiaOne(string msg)
        {
            DrawDia(false);
        }

        private void PetOpenTreasure_DiaTen(string msg)
        {
            DrawDia(true);
        }

        private void PetOpenTreasure_ResOne(string msg)
        {
            // Resource draws are sent without a price check here.
            MsgGift.SendReceiveLucky(MsgGift.OpenTreasureTypeE.PetCostRes, false, activityId);
        }

        private void PetOpenTreasure_ResTen(string msg)
        {
            MsgGift.SendReceiveLucky(MsgGift.OpenTreasureTypeE.PetCostRes, true, activityId);
        }

        private void PetOpenTreasure_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("PetOpenTreasure");
            App.game.guiMgr.UnRegisterFrame("PetOpenTreasure", false);
        }
    }
}
