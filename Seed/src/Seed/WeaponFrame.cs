/*
 * Drives the artifact screen "Weapon". WeaponMgr.Instance holds the shared state: weapon_Type
 * selects the role or pet artifact, and CurWeapon and the property lists follow from it. Start
 * sets the type to the role and hooks MovePage into the paging control, so a page change updates
 * weapon_Type and redraws everything through ResetUI. ResetUI redraws the item slots, the
 * properties and the costs. The two infusion handlers check the step and the player's funds,
 * record the payment kind, and send the request.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The artifact screen ("Weapon"): the role's and the pet's artifact on two pages, the step's
    /// properties with the next step's beside them, soul infusion paid with gold or diamonds, and
    /// the daily arena rewards.
    /// </summary>
    class WeaponFrame : GUIFrame
    {
        /// <summary>
        /// Non-null only while the frame's events are registered.
        /// </summary>
        public static WeaponFrame Instance = null;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<WeaponFrame>("Weapon");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Weapon");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Weapon_Immit", Weapon_Immit);
            App.game.guiMgr.RegisterEvent("Weapon_ImmitDiamond", Weapon_ImmitDiamond);
            // The arrows only move the item control; the resulting page change comes back through
            // MovePage.
            App.game.guiMgr.RegisterEvent("Weapon_Left", msg => Weapon.Instance.itemcontrol.ClickMoveLeft());
            App.game.guiMgr.RegisterEvent("Weapon_Right", msg => Weapon.Instance.itemcontrol.ClickMoveRight());
            // Closing only unregisters the frame; there is no separate CloseFrame call here.
            App.game.guiMgr.RegisterCloseEvent("Weapon", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Weapon_Immit");
            App.game.guiMgr.UnRegisterEvent("Weapon_ImmitDiamond");
            App.game.guiMgr.UnRegisterEvent("Weapon_Left");
            App.game.guiMgr.UnRegisterEvent("Weapon_Right");
            App.game.guiMgr.UnRegisterCloseEvent("Weapon");
        }

        public override void Start()
        {
            // Each Start resets the view to the role's artifact, whatever page was shown before.
            WeaponMgr.Instance.weapon_Type = (int)WeaponType.Role;
            Weapon.Instance.itemcontrol.movePageEventCallBack = MovePage;
        }

        /// <summary>
        /// Page 1 shows the role's artifact, page 2 the pet's.
        /// </summary>
        private void MovePage(int page)
        {
            // A page equal to the current type is ignored, so a repeated callback for the same
            // page does not reset the items.
            if (WeaponMgr.Instance.weapon_Type != page)
            {
                WeaponMgr.Instance.weapon_Type = page;
                ResetUI();
            }
        }

        public void ResetUI()
        {
            // The items are reset before being filled again, and the properties and costs are
            // redrawn after them.
            Weapon.Instance.ResetItems();
            UpdateItems();
            UpdateProp();
            UpdateCoin();
        }

        public void UpdateItems()
        {
            // Index 0 is the role's artifact and index 1 the pet's. Both slots are always filled,
            // whichever page is shown.
            WeaponInfo[] infos = { WeaponMgr.Instance.weapon_role, WeaponMgr.Instance.weapon_pet };
            for (int i = 0; i < infos.Length; i++)
            {
                WeaponItem item = Weapon.Instance.itemcontrol.GetItemByIndex(i);
                item.name.text = infos[i].name;
                item.icon.SetTexture(infos[i].icon);
            }
        }

        public void UpdateReward()
        {
            WeaponMgr mgr = WeaponMgr.Instance;
            // Text ids 909807 and 909808 format the single and team levels and rewards into the
            // two reward rows.
            Weapon.Instance.item.level.text = App.game.multiLangMgr.GetText(909807, mgr.single_level);
            Weapon.Instance.item.reward.text = App.game.multiLangMgr.GetText(909808, mgr.single_reward);
            Weapon.Instance.groupitem.level.text = App.game.multiLangMgr.GetText(909807, mgr.team_level);
            Weapon.Instance.groupitem.reward.text = App.game.multiLangMgr.GetText(909808, mgr.team_reward);
        }

        /// <summary>
        /// The shown artifact's name, step and properties (bar: the share of the step's full
        /// value), and the next step's properties.
        /// </summary>
        public void UpdateProp()
        {
            WeaponInfo info = WeaponMgr.Instance.CurWeapon;
            Weapon.Instance.title.text = info.name;
            Weapon.Instance.grade.text = App.game.multiLangMgr.GetText(909804, info.grade);
            List<WeaponPropInfo> props = WeaponMgr.Instance.CurPropList;
            // The loop stops at the first missing property slot, so any properties beyond the
            // available slots are not shown.
            for (int i = 0; i < props.Count; i++)
            {
                WeaponPropItem item = Weapon.Instance.GetItemByIndex(i);
                if (item == null)
                {
                    break;
                }
                // WeaponMgr.PropValue gives the shown value. For example, a value of 30 with a
                // total of 120 sets Percent to 0.25. A total of 0 or less gives 0 instead of
                // dividing by it.
                int value = WeaponMgr.PropValue(props[i]);
                item.gameObject.SetActive(true);
                item.prop.text = props[i].name;
                item.value.text = value.ToString();
                item.Percent = props[i].total > 0 ? value * 1f / props[i].total : 0f;
            }
            // Next-step rows show the table value as stored, without PropValue and without a bar.
            List<WeaponPropInfo> nextProps = WeaponMgr.Instance.CurNextPropList;
            for (int i = 0; i < nextProps.Count; i++)
            {
                WeaponPropItem item = Weapon.Instance.GetNextItemByIndex(i);
                if (item == null)
                {
                    break;
                }
                item.gameObject.SetActive(true);
                item.prop.text = nextProps[i].name;
                item.value.text = nextProps[i].value.ToString();
            }
        }

        /// <summary>
        /// The costs of one infusion, the gold held, the infusions made in this step and the
        /// diamond infusions made today.
        /// </summary>
        public void UpdateCoin()
        {
            WeaponInfo info = WeaponMgr.Instance.CurWeapon;
            // The step row for the current grade gives both costs; when there is no row, both
            // costs show 0.
            s_expression_info.s_expression_info_data step = WeaponMgr.Instance.GetStep(info, info.grade);
            Weapon.Instance.SetCoin(step != null ? step.costCoin : 0);
            Weapon.Instance.SetCoin2(step != null ? step.costDiamond : 0);
            Weapon.Instance.coinitem.coin.text = App.game.localUserData.Coin.ToString();
            // The infusions made so far and the number the step needs are formatted with text id
            // 909805.
            Weapon.Instance.coinitem.count.text = App.game.multiLangMgr.GetText(909805, info.num, info.total);
            Weapon.Instance.count.text = App.game.multiLangMgr.GetText(909806, WeaponMgr.Instance.diamond_times);
        }

        private void Weapon_Immit(string msg)
        {
            Immit(false);
        }

        private void Weapon_ImmitDiamond(string msg)
        {
            Immit(true);
        }

        /// <summary>
        /// A full step with no step after it takes no more infusions; the cost must be held.
        /// </summary>
        private void Immit(bool diamond)
        {
            WeaponInfo info = WeaponMgr.Instance.CurWeapon;
            s_expression_info.s_expression_info_data step = WeaponMgr.Instance.GetStep(info, info.grade);
            // `&&` binds before `||`. The infusion is refused when the current grade has no row,
            // or when the step is full and there is no row for grade + 1. For example, num 10 of
            // total 10 at grade 5 with no grade-6 row shows text 909803 and sends nothing.
            if (step == null || info.num >= info.total && WeaponMgr.Instance.GetStep(info, info.grade + 1) == null)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(909803));
                return;
            }
            // A diamond infusion checks Diaminds_Blue against costDiamond; a gold infusion checks
            // Coin against costCoin.
            if (diamond ? App.game.localUserData.Diaminds_Blue < step.costDiamond : App.game.localUserData.Coin < step.costCoin)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(diamond ? 909802 : 909801));
                return;
            }
            // The payment kind is stored before the request is sent: 2 for diamonds, 1 for gold.
            WeaponMgr.Instance.type = diamond ? 2 : 1;
            MsgWeapon.ImmitSoul(info.type, diamond);
        }
    }
}
