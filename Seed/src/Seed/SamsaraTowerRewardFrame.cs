namespace Seed
{
    /// <summary>
    /// A tower floor cleared: its rewards (one slot each), the floor, the HP carried on, and the
    /// next-floor and leave buttons. The top floor has no next floor.
    /// </summary>
    class SamsaraTowerRewardFrame : GUIFrame
    {
        public static SamsaraTowerRewardFrame Instance = null;

        private int itemCount = 0;

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<SamsaraTowerRewardFrame>("SamsaraTowerReward");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("SamsaraTowerReward");
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("SamsaraTowerReward", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("SamsaraTowerReward_Next", SamsaraTowerReward_Next);
            App.game.guiMgr.RegisterEvent("SamsaraTowerReward_Leave", SamsaraTowerReward_Leave);
            App.game.guiMgr.RegisterCloseEvent("SamsaraTowerReward", SamsaraTowerReward_Leave);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("SamsaraTowerReward_Next");
            App.game.guiMgr.UnRegisterEvent("SamsaraTowerReward_Leave");
            App.game.guiMgr.UnRegisterCloseEvent("SamsaraTowerReward");
        }

        public override void Start()
        {
            base.Start();
            SamsaraTowerReward.Instance.ResetItems();
            SamsaraTowerReward.Instance.nextbutton.GetComponent<NGUIButtonEvent>().EventName = "SamsaraTowerReward_Next";
            SamsaraTowerReward.Instance.leavebutton.GetComponent<NGUIButtonEvent>().EventName = "SamsaraTowerReward_Leave";
            SamsaraTowerReward.Instance.nextbutton.localScale = UnityEngine.Vector3.one;
        }

        private void SamsaraTowerReward_Next(string msg)
        {
            MsgSamsara.SendNextWave();
        }

        private void SamsaraTowerReward_Leave(string msg)
        {
            MsgSamsara.SendLeaveRoom(true);
        }

        /// <summary>
        /// Fills the next free slot; an item of the item table shows its quality. Rewards past
        /// the last slot are not shown.
        /// </summary>
        public void AddItem(string icon, string name, string num, int itemId, int type)
        {
            SamsaraRewardItem item = SamsaraTowerReward.Instance.GetItemByIndex(itemCount);
            if (item == null)
            {
                return;
            }
            itemCount++;
            item.gameObject.SetActive(true);
            item.icon.SetTexture(icon);
            item.itemname.text = name;
            item.num.text = num;
            s_item_info.s_item_info_data data = type == enum_award.enum_award_goods ? s_item_info.GetDataById(itemId) : null;
            item.SetQuality(data != null ? data.quality : 0);
            item.SetEffect(-1);
        }

        /// <summary>
        /// The top floor is cleared: only leaving is left.
        /// </summary>
        public void SetMaxLevel()
        {
            SamsaraTowerReward.Instance.nextbutton.localScale = UnityEngine.Vector3.zero;
        }

        public void SetLevel(string level)
        {
            SamsaraTowerReward.Instance.label.text = level;
        }

        public void SetDesc(string desc)
        {
            SamsaraTowerReward.Instance.label2.text = desc;
        }
    }
}
