using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The tower's floor choice: floors cleared, open and locked, the player standing on the last
    /// cleared one, the sweep records and the fight, sweep and reset buttons. The tower state is
    /// kept in statics, set by the replies before this screen is built.
    /// </summary>
    class SamsaraTowerFrame : GUIFrame
    {
        public static SamsaraTowerFrame Instance = null;

        /// <summary>
        /// The floor to fight next (1 is the first).
        /// </summary>
        public static int now_floor = 1;
        /// <summary>
        /// The best floor reached; a sweep clears the floors up to it.
        /// </summary>
        public static int max_floor = 0;
        /// <summary>
        /// Resets used today.
        /// </summary>
        public static int challenge = 0;
        /// <summary>
        /// Percent of HP the player carries into the next floor.
        /// </summary>
        public static int hp_floor = 100;

        /// <summary>
        /// One floor cleared by a sweep and its reward.
        /// </summary>
        public class SamsaraRecord
        {
            public int floor;
            public int reward_id;
            public int reward_num;
            public lib.ItemType reward_type;
        }

        public List<SamsaraRecord> SamsaraRecordList = new List<SamsaraRecord>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SamsaraTowerFrame>("SamsaraTower");
            App.game.guiMgr.ShowFrame("SamsaraTower", false);
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("SamsaraTower", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SamsaraTower_Start", SamsaraTower_Start);
            App.game.guiMgr.RegisterEvent("SamasaraTower_ClickFloor", SamasaraTower_ClickFloor);
            App.game.guiMgr.RegisterEvent("SamsaraTower_Climb", SamsaraTower_Climb);
            App.game.guiMgr.RegisterEvent("SamsaraTower_Reset", SamsaraTower_Reset);
            App.game.guiMgr.RegisterEvent("SamsaraTower_Purchase", SamsaraTower_Purchase);
            App.game.guiMgr.RegisterCloseEvent("SamsaraTower", SamsaraTower_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SamsaraTower_Start");
            App.game.guiMgr.UnRegisterEvent("SamasaraTower_ClickFloor");
            App.game.guiMgr.UnRegisterEvent("SamsaraTower_Climb");
            App.game.guiMgr.UnRegisterEvent("SamsaraTower_Reset");
            App.game.guiMgr.UnRegisterEvent("SamsaraTower_Purchase");
            App.game.guiMgr.UnRegisterCloseEvent("SamsaraTower");
        }

        /// <summary>
        /// One floor per row of s_samsara_tower_floor.
        /// </summary>
        public override void Start()
        {
            base.Start();
            SamsaraTower.Instance.Button_Start.GetComponent<NGUIButtonEvent>().EventName = "SamsaraTower_Start";
            SamsaraTower.Instance.Button_Climb.GetComponent<NGUIButtonEvent>().EventName = "SamsaraTower_Climb";
            SamsaraTower.Instance.Button_Reset.GetComponent<NGUIButtonEvent>().EventName = "SamsaraTower_Reset";
            SamsaraTower.Instance.Button_Purchase.GetComponent<NGUIButtonEvent>().EventName = "SamsaraTower_Purchase";
            for (int i = 1, count = s_samsara_tower_floor.GetDataCount(); i <= count; i++)
            {
                SamsaraTower.Instance.AddFloor(App.game.multiLangMgr.GetText("samsara_floor", i.ToString()), s_samsara_tower_floor.GetDataById(i).icon, 0);
            }
            ResetButtons(false);
        }

        private void SamsaraTower_Start(string msg)
        {
            MsgSamsara.SendFight();
        }

        /// <summary>
        /// Only the open floor (id now_floor - 1) can be fought.
        /// </summary>
        private void SamasaraTower_ClickFloor(string msg)
        {
            if (int.Parse(msg) == now_floor - 1)
            {
                MsgSamsara.SendFight();
            }
        }

        private void SamsaraTower_Climb(string msg)
        {
            MsgSamsara.SendAutoFight();
        }

        private void SamsaraTower_Reset(string msg)
        {
            MsgSamsara.SendSamsaraReset();
        }

        private void SamsaraTower_Purchase(string msg)
        {
            PurchaseDialogFrame.Purchase(
                App.game.multiLangMgr.GetText("samsara_reset_details"),
                App.game.multiLangMgr.GetText("samsara_reset_title"),
                App.game.multiLangMgr.GetText("Price") + ":",
                ResetPrice().ToString(),
                "diamond_icon",
                32,
                32,
                new PurchaseCallBack(MsgSamsara.SendSamsaraReset));
        }

        private void SamsaraTower_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("SamsaraTower");
            UnRegister();
            CommonTools.ReturnToVillage();
        }

        /// <summary>
        /// The diamonds the next reset costs: the VIP level's samsara list holds one price per
        /// reset of the day (0 free); -1 when no reset is left.
        /// </summary>
        private int ResetPrice()
        {
            s_vip_info.s_vip_info_data vip = s_vip_info.GetDataById(App.game.localUserData.Vip);
            if (vip == null || string.IsNullOrEmpty(vip.samsara))
            {
                return -1;
            }
            string[] prices = vip.samsara.Split(',');
            return challenge < prices.Length ? int.Parse(prices[challenge]) : -1;
        }

        /// <summary>
        /// Shows the floors as now_floor has them and the buttons that apply: fight while a floor
        /// is left, sweep while the best floor is above the open one, reset (free or bought) once
        /// past the first floor, or the VIP upgrade when no reset is left. After a sweep its
        /// records are listed.
        /// </summary>
        public void ResetButtons(bool autoFight)
        {
            int count = SamsaraTower.Instance.FloorItems.Count;
            for (int i = 0; i < count; i++)
            {
                int floor = i + 1;
                SamsaraTower.Instance.SetFloorState(i, floor < now_floor ? 2 : (floor == now_floor ? 1 : 0));
                SamsaraTower.Instance.FloorItems[i].SetFootStep(0, 9, floor >= now_floor);
            }
            SamsaraTower.Instance.SetCharacterFloor(Mathf.Min(now_floor - 1, count));

            int price = ResetPrice();
            Show(SamsaraTower.Instance.Button_Start, now_floor <= count);
            Show(SamsaraTower.Instance.Button_Climb, now_floor <= count && now_floor <= max_floor);
            Show(SamsaraTower.Instance.Button_Reset, now_floor > 1 && price == 0);
            Show(SamsaraTower.Instance.Button_Purchase, now_floor > 1 && price > 0);
            Show(SamsaraTower.Instance.Button_UpgradeVIP, now_floor > 1 && price < 0);
            SamsaraTower.Instance.BestRecord.text = App.game.multiLangMgr.GetText("samsara_best", max_floor.ToString());
            SamsaraTower.Instance.ResetTimes.text = challenge.ToString();

            if (autoFight)
            {
                foreach (SamsaraRecord record in SamsaraRecordList)
                {
                    int type = (int)record.reward_type;
                    string items = record.reward_num + "," + CommonTools.GetPackageResIconName(type, record.reward_id) + "," + CommonTools.GetPackageResName(type, record.reward_id);
                    SamsaraTower.Instance.AddSamsara(App.game.multiLangMgr.GetText("samsara_floor", record.floor.ToString()), items);
                }
                SamsaraRecordList.Clear();
            }
        }

        private static void Show(Transform button, bool show)
        {
            button.localScale = show ? Vector3.one : Vector3.zero;
        }
    }
}
