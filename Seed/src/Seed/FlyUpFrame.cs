/*
 * Drives the power-up screen from CardMgr. Start draws the money, the current partner's stats, the
 * partner now and after, and the list of partners that may be used up. Picking a list item flips
 * that material's state between 0 and 1 and redraws the list. PowerUp sends the request for the
 * current partner once at least one material is picked. Closing clears the materials and redraws
 * the protect-partner screen if it is open. While the events are registered, every resource sync
 * redraws the money.
 */
using System;

namespace Seed
{
    /// <summary>
    /// Powering up ("FlyUp"): the current partner (CardMgr.CurPartnerID) now and after, and the
    /// partners it may use up, each picked or put back (its mask) by its event (its place in the
    /// view's list). A power up may turn the partner into a better card.
    /// </summary>
    class FlyUpFrame : GUIFrame
    {
        public static FlyUpFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<FlyUpFrame>("FlyUp");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("FlyUp_Item", FlyUp_Item);
            App.game.guiMgr.RegisterEvent("FlyUp_PowerUp", FlyUp_PowerUp);
            App.game.guiMgr.RegisterCloseEvent("FlyUp", FlyUp_Close);
            App.game.localUserData.RegisterSyncLab(UpdateMoney);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("FlyUp_Item");
            App.game.guiMgr.UnRegisterEvent("FlyUp_PowerUp");
            App.game.guiMgr.UnRegisterCloseEvent("FlyUp");
            App.game.localUserData.UnRegisterSyncLab(UpdateMoney);
        }

        public override void Start()
        {
            base.Start();
            // UpdateMoney ignores its arguments, so this call only draws the money once before any
            // sync arrives.
            UpdateMoney(profile.Sync.SyncType.SYNC_TYPE_GOLD, 0);
            UpdateProps();
            UpdateCurPartnerItem();
            UpdateAfterPartnerItem();
        }

        /// <summary>
        /// A resource sync shows the new gold and diamonds.
        /// </summary>
        void UpdateMoney(profile.Sync.SyncType type, int item)
        {
            // Coin is shown through SetMoney, and Diaminds_Blue through SetCoin.
            FlyUp.Instance.SetMoney((int)App.game.localUserData.Coin);
            FlyUp.Instance.SetCoin((int)App.game.localUserData.Diaminds_Blue);
        }

        /// <summary>
        /// Quality, level limit and power experience of the current partner, and the partners to
        /// use up: used ones are hidden, new ones added, picked ones masked.
        /// </summary>
        public void UpdateProps()
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            if (partner != null)
            {
                FlyUp.Instance.prop.SetPower(partner.power.ToString(), partner.temppower.ToString());
                FlyUp.Instance.prop.SetLimit(partner.level.ToString(), partner.levellimit.ToString());
                FlyUp.Instance.prop.explabel.text = partner.power_exp.ToString();
            }
            foreach (PartnerInfo mat in CardMgr.Instance.GetMatPartners())
            {
                // View items are keyed by severid, so a material already in the view is not added
                // twice.
                if (FlyUp.Instance.GetPartnerItemBySeverId(mat.severid) == null)
                {
                    s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(mat.id);
                    FlyUp.Instance.AddPartner(data.cardModel, data.cardBackground, data.starIcon, App.game.multiLangMgr.GetText(data.name), data.starNum, mat.level, mat.power, mat.severid);
                }
            }
            // Walks the view items by index from 0 until the first missing one, so the indices
            // must be contiguous. An item stays visible only while its id still matches a
            // material's severid, and its mask shows when that material's state is 1.
            for (int i = 0; FlyUp.Instance.GetPartnerItemById(i) != null; i++)
            {
                PartnerItem item = FlyUp.Instance.GetPartnerItemById(i);
                PartnerInfo mat = GetMat(item.id);
                item.gameObject.SetActive(mat != null);
                item.mask.gameObject.SetActive(mat != null && mat.state == 1);
            }
        }

        public void UpdateCurPartnerItem()
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            FlyUp.Instance.curNone.SetActive(partner == null);
            if (partner != null)
            {
                s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(partner.id);
                FlyUp.Instance.UpdateCurPartner(data.cardModel, data.cardBackground, App.game.multiLangMgr.GetText(data.name), data.starIcon, data.starNum, partner.level, partner.power);
            }
        }

        public void UpdateAfterPartnerItem()
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            // The after slot shows templevel and temppower, where the current slot shows level and
            // power.
            FlyUp.Instance.afterNone.SetActive(partner == null);
            if (partner != null)
            {
                s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(partner.id);
                FlyUp.Instance.UpdateAfterPartner(data.cardModel, data.cardBackground, App.game.multiLangMgr.GetText(data.name), data.starIcon, data.starNum, partner.templevel, partner.temppower);
            }
        }

        private PartnerInfo GetMat(long severid)
        {
            // Returns null when no material has this severid.
            return CardMgr.Instance.GetMatPartners().Find(mat => mat.severid == severid);
        }

        private void FlyUp_Item(string msg)
        {
            // msg is the item's index in the view list. A missing item, or one whose material is
            // gone, does nothing.
            PartnerItem item = FlyUp.Instance.GetPartnerItemById(Convert.ToInt32(msg));
            PartnerInfo mat = item == null ? null : GetMat(item.id);
            if (mat != null)
            {
                // Toggles between picked (1) and not picked (0); any other state becomes 1.
                mat.state = mat.state == 1 ? 0 : 1;
                UpdateProps();
            }
        }

        /// <summary>
        /// Needs a partner picked to use up.
        /// </summary>
        private void FlyUp_PowerUp(string msg)
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            if (partner == null)
            {
                // With no current partner, the request is dropped without a message.
                return;
            }
            if (!CardMgr.Instance.GetMatPartners().Exists(mat => mat.state == 1))
            {
                CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText("card_no_material"));
            }
            else
            {
                // Only the current partner's severid is sent; the picked materials are not passed
                // in this call.
                MsgCard.SendPowerUp(partner.severid);
            }
        }

        private void FlyUp_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("FlyUp");
            App.game.guiMgr.UnRegisterFrame("FlyUp", false);
            // The material list is cleared after the frame is gone, and the protect-partner screen
            // is redrawn only when its Instance is set.
            CardMgr.Instance.ClearPartnerMatItem();
            if (ProtectPartnerFrame.Instance != null)
            {
                ProtectPartnerFrame.Instance.UpdatePartners();
            }
        }
    }
}
