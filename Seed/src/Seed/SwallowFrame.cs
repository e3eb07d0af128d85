/*
 * Drives the level-up screen held by Swallow.Instance, reading all its data from CardMgr and the
 * s_card_partner_info table. Start draws the money, the material slots, the current partner's
 * stats, and its card before and after. A slot click flips a material's state between 0 and 1 and
 * redraws the slots. The level-up button checks the materials and the partner's level limit before
 * sending MsgCard.SendLevelUp. Instance and the resource sync hook exist only between
 * RegisterEvents and UnRegisteEvents, and closing clears CardMgr's material items and redraws
 * ProtectPartnerFrame when it is open.
 */
using System;
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// Levelling up ("Swallow"): the current partner (CardMgr.CurPartnerID) now and after, and the
    /// partners it may eat, each picked or put back by its event (its place in the list).
    /// </summary>
    class SwallowFrame : GUIFrame
    {
        public static SwallowFrame Instance = null;

        /// <summary>
        /// Materials as last drawn; slot i and event index i both refer to mats[i], so this must be
        /// the list the slots were filled from.
        /// </summary>
        private List<PartnerInfo> mats = new List<PartnerInfo>();

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<SwallowFrame>("Swallow");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Swallow_Item", Swallow_Item);
            App.game.guiMgr.RegisterEvent("Swallow_LevelUp", Swallow_LevelUp);
            App.game.guiMgr.RegisterCloseEvent("Swallow", Swallow_Close);
            // Any synced resource type redraws both money labels; UnRegisteEvents removes the same
            // delegate.
            App.game.localUserData.RegisterSyncLab(UpdateMoney);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Swallow_Item");
            App.game.guiMgr.UnRegisterEvent("Swallow_LevelUp");
            App.game.guiMgr.UnRegisterCloseEvent("Swallow");
            App.game.localUserData.UnRegisterSyncLab(UpdateMoney);
        }

        public override void Start()
        {
            base.Start();
            // UpdateMoney ignores its arguments, so the gold type and 0 only satisfy the sync
            // signature.
            UpdateMoney(profile.Sync.SyncType.SYNC_TYPE_GOLD, 0);
            UpdatePartnerLevelUp();
            UpdateProps();
            UpdateCurPartnerItem();
            UpdateAfterPartnerItem();
        }

        /// <summary>
        /// A resource sync shows the new gold and diamonds.
        /// </summary>
        void UpdateMoney(profile.Sync.SyncType type, int item)
        {
            Swallow.Instance.SetMoney((int)App.game.localUserData.Coin);
            Swallow.Instance.SetCoin((int)App.game.localUserData.Diaminds_Blue);
        }

        /// <summary>
        /// The partners to eat, again (eaten ones have left the list): slot i shows the i-th, with
        /// 1/1 when picked; slots left over are hidden.
        /// </summary>
        public void UpdatePartnerLevelUp()
        {
            mats = CardMgr.Instance.GetMatPartners();
            // Runs while there is a material to show or a slot to clear. With 3 materials and 5
            // slots, slots 0 to 2 are filled, 3 and 4 are cleared, and the loop ends at i = 5
            // where no slot exists; with 5 materials and 3 slots, slots 3 and 4 are made by
            // AddMat.
            for (int i = 0; i < mats.Count || Swallow.Instance.GetMatItemById(i) != null; i++)
            {
                MatItem item = Swallow.Instance.GetMatItemById(i);
                // Past the last material the loop condition guarantees the slot exists, so its
                // icon is emptied rather than the slot removed.
                if (i >= mats.Count)
                {
                    item.SetIcon(string.Empty);
                    continue;
                }
                s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(mats[i].id);
                if (item == null)
                {
                    Swallow.Instance.AddMat(data.cardModel, data.cardBackground, data.starIcon, mats[i].state, 1, data.starNum);
                    continue;
                }
                item.SetIcon(data.cardModel);
                item.SetBgIcon(data.cardBackground);
                item.SetStar(data.starNum, data.starIcon);
                // The state is shown as a picked count out of 1.
                item.SetCount(mats[i].state, 1);
            }
        }

        /// <summary>
        /// Quality, level against its limit and experience of the current partner.
        /// </summary>
        public void UpdateProps()
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            if (partner != null)
            {
                // Power now against temppower, the power shown on the after card.
                Swallow.Instance.prop.SetPower(partner.power.ToString(), partner.temppower.ToString());
                Swallow.Instance.prop.SetLimit(partner.level.ToString(), partner.levellimit.ToString());
                Swallow.Instance.prop.explabel.text = partner.level_exp.ToString();
            }
        }

        /// <summary>
        /// Card as it is now, with level and power; UpdateAfterPartnerItem draws the same card with
        /// templevel and temppower. The placeholder shows only when there is no current partner.
        /// </summary>
        public void UpdateCurPartnerItem()
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            Swallow.Instance.curNone.SetActive(partner == null);
            if (partner != null)
            {
                s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(partner.id);
                Swallow.Instance.UpdateCurPartner(data.cardModel, data.cardBackground, App.game.multiLangMgr.GetText(data.name), data.starIcon, data.starNum, partner.level, partner.power);
            }
        }

        public void UpdateAfterPartnerItem()
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            Swallow.Instance.afterNone.SetActive(partner == null);
            if (partner != null)
            {
                s_card_partner_info.s_card_partner_info_data data = s_card_partner_info.GetDataById(partner.id);
                Swallow.Instance.UpdateAfterPartner(data.cardModel, data.cardBackground, App.game.multiLangMgr.GetText(data.name), data.starIcon, data.starNum, partner.templevel, partner.temppower);
            }
        }

        private void Swallow_Item(string msg)
        {
            // msg is the clicked slot's index; an index beyond the materials, such as a cleared
            // slot, does nothing.
            int index = Convert.ToInt32(msg);
            if (index < mats.Count)
            {
                // Toggles between picked (1) and not picked (0), then redraws every slot from
                // CardMgr's list.
                mats[index].state = mats[index].state == 1 ? 0 : 1;
                UpdatePartnerLevelUp();
            }
        }

        /// <summary>
        /// Needs a partner picked to eat and the current one below its level limit.
        /// </summary>
        private void Swallow_LevelUp(string msg)
        {
            PartnerInfo partner = CardMgr.Instance.GetCurPartner();
            // Without a current partner the click is ignored silently. The material check comes
            // before the level check, so a partner at its limit with nothing picked gets
            // card_no_material.
            if (partner == null)
            {
                return;
            }
            if (!mats.Exists(mat => mat.state == 1))
            {
                CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText("card_no_material"));
            }
            else if (partner.level >= partner.levellimit)
            {
                CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText("card_level_max"));
            }
            else
            {
                // Only the partner's server id goes into the request.
                MsgCard.SendLevelUp(partner.severid);
            }
        }

        private void Swallow_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("Swallow");
            App.game.guiMgr.UnRegisterFrame("Swallow", false);
            CardMgr.Instance.ClearPartnerMatItem();
            if (ProtectPartnerFrame.Instance != null)
            {
                ProtectPartnerFrame.Instance.UpdatePartners();
            }
        }
    }
}
