using System;

namespace Seed
{
    /// <summary>
    /// The partners ("ProtectPartner"): the role's partner cards and the one picked
    /// (CardMgr.CurPartnerID), which can be put into use, levelled up on the Swallow screen or
    /// powered up on the FlyUp screen. An item's event carries its place in the list.
    /// </summary>
    class ProtectPartnerFrame : GUIFrame
    {
        public static ProtectPartnerFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ProtectPartnerFrame>("ProtectPartner");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("ProtectPartner_Item", ProtectPartner_Item);
            App.game.guiMgr.RegisterEvent("ProtectPartner_Use", ProtectPartner_Use);
            App.game.guiMgr.RegisterEvent("ProtectPartner_Swallow", ProtectPartner_Swallow);
            App.game.guiMgr.RegisterEvent("ProtectPartner_FlyUp", ProtectPartner_FlyUp);
            App.game.guiMgr.RegisterCloseEvent("ProtectPartner", ProtectPartner_Close);
            App.game.localUserData.RegisterSyncLab(UpdateMoney);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ProtectPartner_Item");
            App.game.guiMgr.UnRegisterEvent("ProtectPartner_Use");
            App.game.guiMgr.UnRegisterEvent("ProtectPartner_Swallow");
            App.game.guiMgr.UnRegisterEvent("ProtectPartner_FlyUp");
            App.game.guiMgr.UnRegisterCloseEvent("ProtectPartner");
            App.game.localUserData.UnRegisterSyncLab(UpdateMoney);
        }

        public override void Start()
        {
            base.Start();
            UpdateMoney(profile.Sync.SyncType.SYNC_TYPE_GOLD, 0);
        }

        /// <summary>
        /// A resource sync shows the new gold and diamonds.
        /// </summary>
        void UpdateMoney(profile.Sync.SyncType type, int item)
        {
            ProtectPartner.Instance.SetMoney((int)App.game.localUserData.Coin);
            ProtectPartner.Instance.SetCoin((int)App.game.localUserData.Diaminds_Blue);
        }

        /// <summary>
        /// Shows every partner (the places left over are hidden). The one picked stays picked
        /// while it is there, else the first (the one in use, as the list is sorted) is picked.
        /// </summary>
        public void UpdatePartners()
        {
            PartnerItem[] items = ProtectPartner.Instance.PartnerObjsController.items;
            for (int i = 0; i < items.Length; i++)
            {
                items[i].gameObject.SetActive(i < CardMgr.Instance.GetPartnerCount());
            }
            for (int i = 0; i < CardMgr.Instance.GetPartnerCount(); i++)
            {
                PartnerInfo partner = CardMgr.Instance.GetPartnerInfoByIndex(i);
                s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(partner.id);
                if (data != null)
                {
                    ProtectPartner.Instance.UpdatePartner(i, data.cardModel, data.cardBackground, App.game.multiLangMgr.GetText(data.name), data.starIcon, data.starNum, partner.level, partner.power);
                }
            }
            if (CardMgr.Instance.GetCurPartner() == null && CardMgr.Instance.GetPartnerCount() > 0)
            {
                CardMgr.Instance.CurPartnerID = CardMgr.Instance.GetPartnerInfoByIndex(0).severid;
            }
            UpdateState();
        }

        /// <summary>
        /// The picked partner: its card, its level against its limit, its quality, and the use
        /// button while it is not in use.
        /// </summary>
        public void UpdateState()
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            ProtectPartner view = ProtectPartner.Instance;
            view.CurObj.SetActive(partner != null);
            if (partner == null)
            {
                return;
            }
            s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(partner.id);
            if (data != null)
            {
                view.CurPartnerItem.SetIcon(data.cardModel);
                view.CurPartnerItem.SetBgIcon(data.cardBackground);
                view.CurPartnerItem.SetName(App.game.multiLangMgr.GetText(data.name));
                view.CurPartnerItem.SetStar(data.starNum, data.starIcon);
            }
            view.CurPartnerItem.Setlvl(partner.level);
            view.CurPartnerItem.SetValue(partner.power);
            view.prop.SetLevel(partner.level, partner.levellimit);
            view.prop.qualabel.text = partner.power.ToString();
            view.ChangeEvt.gameObject.SetActive(!partner.is_use);
        }

        private void ProtectPartner_Item(string msg)
        {
            PartnerInfo partner = CardMgr.Instance.GetPartnerInfoByIndex(Convert.ToInt32(msg));
            if (partner != null)
            {
                CardMgr.Instance.CurPartnerID = partner.severid;
                UpdateState();
            }
        }

        /// <summary>
        /// The picked partner takes the place of the one in use (none: 0).
        /// </summary>
        private void ProtectPartner_Use(string msg)
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            if (partner != null && !partner.is_use)
            {
                PartnerInfo used = CardMgr.Instance.GetUsePartner();
                MsgCard.SendUseCard(used == null ? 0 : used.severid, partner.severid);
            }
        }

        private void ProtectPartner_Swallow(string msg)
        {
            if (CardMgr.Instance.GetCurPartner() != null)
            {
                CardMgr.Instance.ClearPartnerMatItem();
                SwallowFrame.Register();
                App.game.guiMgr.ShowFrame("Swallow");
            }
        }

        private void ProtectPartner_FlyUp(string msg)
        {
            if (CardMgr.Instance.GetCurPartner() != null)
            {
                CardMgr.Instance.ClearPartnerMatItem();
                FlyUpFrame.Register();
                App.game.guiMgr.ShowFrame("FlyUp");
            }
        }

        private void ProtectPartner_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("ProtectPartner");
            App.game.guiMgr.UnRegisterFrame("ProtectPartner", false);
        }
    }
}
