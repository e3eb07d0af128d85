/*
 * Drives the equipment screen's six tabs from one frame. Each Show method reads equipment from
 * EquipMgr and the bag from BagMgr, fills the tab's list and detail view, and keeps a clamped
 * selection index per tab. Button handlers check costs locally and send the matching MsgEquipment
 * request only when those checks pass. The Response methods run on the server's answer and update
 * the cached EquipInfo before redrawing. EquipMgr.mEquipType records the showing tab; the pending
 * socket fields carry a gem request's target from the click to its answer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The equipment screen. Its tabs (Equipment.TapGroup, in this order) send, when chosen:
    /// "Equipment_TabStrength", "Equipment_TabPromote", "Equipment_TabSynthesise" (gem compound),
    /// "Equipment_TabJewel", "Equipment_TabDevour" (refine) and "Equipment_TabGild". Each tab lists
    /// the pieces it works on and shows the chosen one with its costs; an action the role cannot
    /// pay for shows a tip instead of asking the server.
    /// </summary>
    class EquipmentFrame : GUIFrame
    {
        public static EquipmentFrame Instance = null;

        /// <summary>
        /// Kept across redraws and clamped to the list on every strength redraw, so an index from a
        /// longer list never goes out of range there.
        /// </summary>
        private int mCurClickIndex = 0;
        /// <summary>
        /// The piece chosen on the strengthen tab, an index into the shown list.
        /// </summary>
        public int MCurClickIndex
        {
            get { return mCurClickIndex; }
        }
        /// <summary>
        /// Like the other per-tab indexes below, it survives tab switches and is clamped when its
        /// tab is drawn again.
        /// </summary>
        private int promoteIndex = 0;
        private int synTypeIndex = 0;
        private int diamondIndex = 0;
        private int jewelIndex = 0;
        /// <summary>
        /// A slot position that starts at 1. Tab messages and the gild request are both 0-based, so
        /// the value is shifted by one each way.
        /// </summary>
        private int gildPos = 1;
        /// <summary>
        /// Set when a gem request goes out, and read by ResponseSetStone, ResponseRemoveStone and
        /// ResponseJewelUp to know which socket the answer is for.
        /// </summary>
        private int pendingSocket = 0;
        /// <summary>
        /// The gem id sent by Equipment_JewelSet, written into the piece's gem list when the answer
        /// comes.
        /// </summary>
        private int pendingJewelId = 0;
        /// <summary>
        /// The level last drawn during the one-key star animation; each effect callback raises it
        /// by one.
        /// </summary>
        private int effectLv = 0;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<EquipmentFrame>("Equipment");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Equipment");
        }

        /// <summary>
        /// Must name every event that RegisterEvents binds, because UnRegisteEvents releases them
        /// from this list rather than one by one.
        /// </summary>
        static readonly string[] eventNames = { "Equipment_TabStrength", "Equipment_TabPromote", "Equipment_TabSynthesise",
            "Equipment_TabJewel", "Equipment_TabDevour", "Equipment_TabGild", "Equipment_Role", "Equipment_Pet",
            "Equipment_ClickItem", "Equipment_StrengthBtn", "Equipment_OneKeyBtn", "Equipment_GetAward",
            "Equipment_ClickOrangeItem", "Equipment_PromoteBtn", "Equipment_ClickSynItem", "Equipment_ClickDiamondItem",
            "Equipment_SynthesiseBtn", "Equip_Jewel_ClickItem", "Equipment_JewelSet", "Equipment_JewelRemove", "Equipment_JewelUp",
            "Equipment_DevourTag", "Equipment_DevourSelect", "Equipment_DevourRemove", "Equipment_DevourBtn",
            "Equipment_GildTab", "Equipment_GildBtn" };

        public override void RegisterEvents()
        {
            Instance = this;
            GUIMgr gui = App.game.guiMgr;
            gui.RegisterEvent("Equipment_TabStrength", (msg) => ShowStrengthTab());
            gui.RegisterEvent("Equipment_TabPromote", (msg) => ShowPromoteTab());
            gui.RegisterEvent("Equipment_TabSynthesise", (msg) => ShowSynthesiseTab());
            gui.RegisterEvent("Equipment_TabJewel", (msg) => ShowJewelTab());
            gui.RegisterEvent("Equipment_TabDevour", Equipment_TabDevour);
            gui.RegisterEvent("Equipment_TabGild", Equipment_TabGild);
            gui.RegisterEvent("Equipment_Role", (msg) => SwitchOwner(EquipRoleTypeE.Role));
            gui.RegisterEvent("Equipment_Pet", (msg) => SwitchOwner(EquipRoleTypeE.Pet));
            // Clicking a piece stores its index and redraws the whole strength tab around it.
            gui.RegisterEvent("Equipment_ClickItem", (msg) => { mCurClickIndex = int.Parse(msg); ShowStrengthTab(); });
            gui.RegisterEvent("Equipment_StrengthBtn", Equipment_StrengthBtn);
            gui.RegisterEvent("Equipment_OneKeyBtn", Equipment_OneKeyBtn);
            gui.RegisterEvent("Equipment_GetAward", Equipment_GetAward);
            gui.RegisterEvent("Equipment_ClickOrangeItem", (msg) => { promoteIndex = int.Parse(msg); ShowPromoteTab(); });
            gui.RegisterEvent("Equipment_PromoteBtn", Equipment_PromoteBtn);
            gui.RegisterEvent("Equipment_ClickSynItem", Equipment_ClickSynItem);
            gui.RegisterEvent("Equipment_ClickDiamondItem", (msg) => { diamondIndex = int.Parse(msg); ShowSynthesiseTab(); });
            gui.RegisterEvent("Equipment_SynthesiseBtn", Equipment_SynthesiseBtn);
            gui.RegisterEvent("Equip_Jewel_ClickItem", (msg) => { jewelIndex = int.Parse(msg); ShowJewelTab(); });
            gui.RegisterEvent("Equipment_JewelSet", Equipment_JewelSet);
            gui.RegisterEvent("Equipment_JewelRemove", Equipment_JewelRemove);
            gui.RegisterEvent("Equipment_JewelUp", Equipment_JewelUp);
            // The refine events pass their parsed indexes straight to EquipMgr, which keeps the
            // refine state and drawing.
            gui.RegisterEvent("Equipment_DevourTag", (msg) => EquipMgr.Instance.ShowDevourSelectEquip(int.Parse(msg)));
            gui.RegisterEvent("Equipment_DevourSelect", (msg) => EquipMgr.Instance.DevourSelectResItem(int.Parse(msg), true));
            gui.RegisterEvent("Equipment_DevourRemove", (msg) => EquipMgr.Instance.DevourSelectResItem(int.Parse(msg), false));
            gui.RegisterEvent("Equipment_DevourBtn", (msg) => EquipMgr.Instance.ClickDevourButton());
            // The tab index is 0-based and gildPos is 1-based, so tab 0 selects position 1.
            gui.RegisterEvent("Equipment_GildTab", (msg) => { gildPos = int.Parse(msg) + 1; ShowGild(); });
            gui.RegisterEvent("Equipment_GildBtn", Equipment_GildBtn);
            gui.RegisterCloseEvent("Equipment", (msg) => UnRegister());
        }

        public override void Start()
        {
            base.Start();
            // The tabs' lists are parts of the screen; each wakes as its Instance.
            Transform root = Root.transform;
            root.Find("strength/EquipmentItems").GetComponent<EquipmentItems>();
            root.Find("promote/EquipmentOrangeItems").GetComponent<EquipmentOrangeItems>();
            root.Find("synthesise/EquipmentSynItems").GetComponent<EquipmentSynItems>();
            root.Find("synthesise/EquipmentDiamondItems").GetComponent<EquipmentDiamondItems>();
            root.Find("jewelInlay/EquipJewelItems").GetComponent<EquipJewelItems>();
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            foreach (string name in eventNames)
            {
                App.game.guiMgr.UnRegisterEvent(name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("Equipment");
        }

        static string Text(int id)
        {
            // Looks up display text by numeric id, as used for item and property names from the
            // tables.
            return App.game.multiLangMgr.GetText(id);
        }

        static void Tip(string key, params object[] args)
        {
            // Fills the text for key with args and shows it as a tip; every refusal in this screen
            // goes through here.
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(key, args));
        }

        static string QualityBg(int itemId)
        {
            // Piece and gem backgrounds are always looked up with type 5, the same value gild
            // costs use for bag items.
            return CommonTools.GetPackageQualityBg(itemId, 5);
        }

        /// <summary>
        /// Chooses tab index; the tab's event shows it.
        /// </summary>
        static void SelectTab(int index)
        {
            UITapGroup group = Equipment.Instance.TapGroup;
            group.Items[index].OnActive(true);
            group.OnSwitchLab(group.Items[index]);
        }

        public void UpdateUseInfo()
        {
            Equipment.Instance.Coinlabel.text = App.game.localUserData.Coin.ToString();
            Equipment.Instance.Moneylabel.text = App.game.localUserData.Diaminds_Blue.ToString();
        }

        void SwitchOwner(EquipRoleTypeE type)
        {
            // The owner buttons serve both the strength and the gem tabs, and the showing tab
            // decides whose owner field changes. The selection returns to the first piece because
            // the other owner's list differs.
            if (EquipMgr.Instance.mEquipType == EquipTypeE.Jewel)
            {
                EquipMgr.Instance.mOpenJewelEquipType = type;
                jewelIndex = 0;
                ShowJewelTab();
            }
            else
            {
                EquipMgr.Instance.mOpenEquipType = type;
                mCurClickIndex = 0;
                ShowStrengthTab();
            }
        }

        static List<EquipInfo> GetEquips(EquipRoleTypeE type)
        {
            // Builds a fresh list on every call, so indexes taken from it match EquipMgr's counts
            // at that moment.
            List<EquipInfo> list = new List<EquipInfo>();
            EquipMgr mgr = EquipMgr.Instance;
            // Pets and the role keep separate lists in EquipMgr; any type other than Pet reads the
            // role's list.
            int count = type == EquipRoleTypeE.Pet ? mgr.GetPetEquipInfoCount() : mgr.GetRoleEquipInfoCount();
            for (int i = 0; i < count; i++)
            {
                list.Add(type == EquipRoleTypeE.Pet ? mgr.GetPetEquipInfoByIndex(i) : mgr.GetRoleEquipInfoByIndex(i));
            }
            return list;
        }

        static bool IsRoleEquip(int itemId)
        {
            // A piece counts as the role's when the role list holds it; otherwise promote requests
            // send it as the pet's.
            return EquipMgr.Instance.GetRoleEquipInfoByItemId(itemId) != null;
        }

        #region 强化
        public void InitEquipStrength()
        {
            // Tab 0 is strengthen in the tap group's order; the tab is then drawn directly as
            // well.
            SelectTab(0);
            ShowStrengthTab();
        }

        bool StrengthIsRole
        {
            // Anything but Pet counts as the role, matching GetEquips.
            get { return EquipMgr.Instance.mOpenEquipType != EquipRoleTypeE.Pet; }
        }

        /// <summary>
        /// The strengthen row of the level after lv for the piece, null past the last level.
        /// </summary>
        static s_equip_strengthen_info.s_equip_strengthen_info_data StrengthRow(s_item_info.s_item_info_data item, int lv)
        {
            // Returns the row whose level equals lv, matched on the piece's big and small type so
            // each slot kind has its own table. Callers pass the current level to get the bonus
            // already reached and lv + 1 to get the cost of the next step.
            List<s_equip_strengthen_info.s_equip_strengthen_info_data> rows = s_equip_strengthen_info.GetDataByQuery(new string[] { "level", "bigType", "smallType" },
                new string[] { "==", "==", "==" }, new string[] { lv.ToString(), item.bigtype.ToString(), item.smalltype.ToString() });
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Stars up to level 40, moons up to 70, sun fire above.
        /// </summary>
        static string StarIcon(int lv)
        {
            // Level 40 still shows stars and level 70 still shows moons; levels 41 and 71 switch
            // to the next icon.
            return lv <= 40 ? "qianghua_star" : lv <= 70 ? "qianghua_moon" : "qianghua_sunfire";
        }

        void ShowStrengthTab()
        {
            EquipMgr.Instance.mEquipType = EquipTypeE.Strength;
            List<EquipInfo> list = GetEquips(EquipMgr.Instance.mOpenEquipType);
            EquipmentItems.Instance.CreateItems(list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                s_item_info.s_item_info_data item = s_item_info.GetDataById(list[i].itemId);
                EquipmentItems.Instance.EquipmentItemsList[i].SetInfo(item.icon, QualityBg(item.id), Text(item.name), list[i].powerLv);
                // A zero scale hides each cell's tip marker whenever the list is redrawn.
                EquipmentItems.Instance.EquipmentItemsList[i].tipTra.localScale = Vector3.zero;
            }
            // With no pieces the list is emptied and the detail panel is left as it was.
            if (list.Count == 0)
            {
                return;
            }
            // Clamped so that an index kept from a longer list stays valid here.
            mCurClickIndex = Mathf.Clamp(mCurClickIndex, 0, list.Count - 1);
            EquipmentItems.Instance.SetClickItemEffectByIndex(mCurClickIndex);
            ShowStrength(list, false);
            if (StrengthIsRole)
            {
                // Only the role's pieces get the tag update after a redraw.
                EquipMgr.Instance.UpdateEquipStrengthTag();
            }
        }

        void ShowStrength(List<EquipInfo> list, bool isStrength)
        {
            EquipInfo info = list[mCurClickIndex];
            s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);
            global::EquipStrength view = Equipment.Instance.strength;
            view.SetName(Text(item.name));
            view.SetIcon(item.icon);
            view.SetQuality(item.quality);
            view.SetItemLevel(item.requireLevel);
            // The same level picks both the icon and its _box frame; level 45 gives qianghua_moon
            // and qianghua_moon_box.
            view.SetLevel(info.powerLv, StarIcon(info.powerLv), StarIcon(info.powerLv) + "_box", isStrength);
            // The base values with what the reached strengthen level adds to them, in percent.
            s_equip_strengthen_info.s_equip_strengthen_info_data cur = StrengthRow(item, info.powerLv);
            if (!string.IsNullOrEmpty(item.properties))
            {
                string[] props = item.properties.Split(',');
                string[] values = item.propertiesValue.Split(',');
                for (int i = 0; i < props.Length; i++)
                {
                    // The added value uses integer percent: a base of 120 with an addition of 15
                    // adds 120 * 15 / 100 = 18. With no row for the level, the added value is 0.
                    int value = int.Parse(values[i]);
                    view.SetProp(i, Text(s_common_properties_info.GetDataById(int.Parse(props[i])).name), values[i], cur == null ? 0 : value * cur.addition / 100);
                }
            }
            s_equip_strengthen_info.s_equip_strengthen_info_data next = StrengthRow(item, info.powerLv + 1);
            // Without a row for the next level the piece is at its top level, and no cost is
            // drawn.
            view.SetCanStrength(next != null);
            if (next != null)
            {
                s_item_info.s_item_info_data costItem = s_item_info.GetDataById(next.item);
                view.SetCostGold(next.gold);
                // Shown as held/needed, for example 4/10.
                view.SetCostDiamond(BagMgr.Instance.GetItemNumById(next.item) + "/" + next.itemquantity);
                view.SetCostDiamondIcon(costItem.icon);
            }
            // The set award: the next rank to claim, once every worn piece has reached it.
            bool isRole = StrengthIsRole;
            // got counts the set award ranks already claimed; the view offers rank got + 1, which
            // needs every piece at level (got + 1) * 10.
            int got = isRole ? EquipMgr.Instance.HasGetAllAwardRank : EquipMgr.Instance.HasGetPetAllAwardRank;
            view.SetRoleAllAward(isRole);
            view.SetAllAward(got + 1, string.Empty, string.Empty);
            // The claim button lights once the lowest piece's rank exceeds the claimed count; got
            // 2 with a lowest level of 35 gives rank 3 > 2.
            view.SetAllGetAward(AllRank(list) > got);
            if (isRole)
            {
                view.CleanAllPosLab();
            }
            else
            {
                view.CleanAllPetPosLab();
            }
            // Marks each slot whose piece already meets the offered award level; at got 1 that
            // means level 20 or higher.
            foreach (EquipInfo e in list)
            {
                if (e.powerLv >= (got + 1) * 10)
                {
                    int pos = s_item_info.GetDataById(e.itemId).smalltype;
                    if (isRole)
                    {
                        view.SetAllPosLab(pos);
                    }
                    else
                    {
                        view.SetAllPetPosLab(pos);
                    }
                }
            }
        }

        /// <summary>
        /// The rank (ten levels each) that all six pieces have reached.
        /// </summary>
        static int AllRank(List<EquipInfo> list)
        {
            // Fewer than six pieces means the set is incomplete, so no rank is reached.
            if (list.Count < 6)
            {
                return 0;
            }
            int min = int.MaxValue;
            foreach (EquipInfo e in list)
            {
                min = Math.Min(min, e.powerLv);
            }
            // Integer division, so a lowest level of 29 gives rank 2.
            return min / 10;
        }

        /// <summary>
        /// Why the piece cannot go from lv to lv + 1 with gold and count of the cost item already
        /// set aside, or null when it can.
        /// </summary>
        static string StrengthRefusal(s_item_info.s_item_info_data item, int lv, long gold, int count)
        {
            s_equip_strengthen_info.s_equip_strengthen_info_data next = StrengthRow(item, lv + 1);
            if (next == null)
            {
                return "equip_strength_max";
            }
            // A piece may not pass the player's level. At player level 30, a piece at 29 can go to
            // 30 but a piece at 30 cannot go to 31.
            if (App.game.localUserData.Level <= lv)
            {
                return "equip_strength_level";
            }
            // gold and count are what earlier steps of a one-key run have already spent, so each
            // step checks the running total rather than its own cost alone.
            if (App.game.localUserData.Coin < gold + next.gold)
            {
                return "equip_coin_not_enough";
            }
            if (BagMgr.Instance.GetItemNumById(next.item) < count + next.itemquantity)
            {
                return "equip_material_not_enough";
            }
            return null;
        }

        void Equipment_StrengthBtn(string msg)
        {
            List<EquipInfo> list = GetEquips(EquipMgr.Instance.mOpenEquipType);
            if (mCurClickIndex >= list.Count)
            {
                return;
            }
            EquipInfo info = list[mCurClickIndex];
            // A single step has spent nothing beforehand, so both totals start at zero.
            string refusal = StrengthRefusal(s_item_info.GetDataById(info.itemId), info.powerLv, 0, 0);
            if (refusal != null)
            {
                Tip(refusal);
                return;
            }
            // The role/pet flag comes from the owner tab, unlike promote, which looks the piece
            // up.
            MsgEquipment.SendPowerEquip(info.itemId, StrengthIsRole);
        }

        /// <summary>
        /// Counts how many levels the coins and the bag pay for, asks for a confirmation, then
        /// strengthens that far; when not even one level can be paid, tells why.
        /// </summary>
        void Equipment_OneKeyBtn(string msg)
        {
            List<EquipInfo> list = GetEquips(EquipMgr.Instance.mOpenEquipType);
            if (mCurClickIndex >= list.Count)
            {
                return;
            }
            EquipInfo info = list[mCurClickIndex];
            s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);
            // Sums each cost item's quantity over the simulated levels, keyed by item id, so two
            // steps that use the same item are checked together against the bag.
            Dictionary<int, int> costs = new Dictionary<int, int>();
            long gold = 0;
            int lv = info.powerLv;
            // Simulates one level at a time until a check fails; starting at level 10 with coins
            // for three more steps, it stops with lv at 13.
            while (true)
            {
                s_equip_strengthen_info.s_equip_strengthen_info_data next = StrengthRow(item, lv + 1);
                // When the row is missing, next is null and StrengthRefusal returns the top-level
                // refusal before next is used below.
                int used = next != null && costs.ContainsKey(next.item) ? costs[next.item] : 0;
                string refusal = StrengthRefusal(item, lv, gold, used);
                if (refusal != null)
                {
                    // Only a failure at the very first step is shown as a tip; a later failure
                    // just ends the run with the levels already paid for.
                    if (lv == info.powerLv)
                    {
                        Tip(refusal);
                        return;
                    }
                    break;
                }
                gold += next.gold;
                costs[next.item] = used + next.itemquantity;
                lv++;
            }
            List<string> res = new List<string>();
            foreach (KeyValuePair<int, int> cost in costs)
            {
                res.Add(Text(s_item_info.GetDataById(cost.Key).name) + " x" + cost.Value);
            }
            // itemId and isRole are copied now, so the confirm action sends for this piece even if
            // the selection changes while the window is open. The window shows at most the first
            // two cost entries.
            int itemId = info.itemId;
            bool isRole = StrengthIsRole;
            EquipOneKeyStrengthFrame.Register(info.powerLv, lv, gold, res.Count > 0 ? res[0] : string.Empty, res.Count > 1 ? res[1] : string.Empty,
                () => MsgEquipment.SendOneKeyPowerEquip(itemId, isRole));
        }

        void Equipment_GetAward(string msg)
        {
            List<EquipInfo> list = GetEquips(EquipMgr.Instance.mOpenEquipType);
            int got = StrengthIsRole ? EquipMgr.Instance.HasGetAllAwardRank : EquipMgr.Instance.HasGetPetAllAwardRank;
            if (AllRank(list) <= got)
            {
                // With one award claimed, the tip is given level 20.
                Tip("equip_award_not_reached", (got + 1) * 10);
                return;
            }
            MsgEquipment.SendReceivePowerReward(StrengthIsRole);
        }

        /// <summary>
        /// The chosen piece went up one level.
        /// </summary>
        public void ResponseStrength()
        {
            // The server's answer is taken as exactly one level up, so the cached level is raised
            // locally rather than fetched again.
            SetStrengthLevel(GetEquips(EquipMgr.Instance.mOpenEquipType)[mCurClickIndex].powerLv + 1, true);
        }

        /// <summary>
        /// The chosen piece is now at powerLv; its stars light up one by one.
        /// </summary>
        public void ResponseOneKeyStrength(int powerLv)
        {
            EquipInfo info = GetEquips(EquipMgr.Instance.mOpenEquipType)[mCurClickIndex];
            // Reads the cached level from before the run, because SetStrengthLevel below
            // overwrites it.
            effectLv = info.powerLv;
            // Nothing is drawn when the answer is not above the cached level.
            if (powerLv <= effectLv)
            {
                return;
            }
            // The cache and the list are set to the final level first, and the detail view is then
            // reset to the old level so the stars can climb from there.
            SetStrengthLevel(powerLv, false);
            global::EquipStrength view = Equipment.Instance.strength;
            view.SetLevel(effectLv, StarIcon(effectLv), StarIcon(effectLv) + "_box", false);
            // Each time the view runs this callback the drawn level rises by one and is redrawn
            // with the strengthen flag set; going from 12 to 15 takes three calls.
            view.strengthStarEffect = () =>
            {
                effectLv++;
                view.SetLevel(effectLv, StarIcon(effectLv), StarIcon(effectLv) + "_box", true);
            };
            view.EffectStrengthEffect(effectLv, powerLv);
        }

        void SetStrengthLevel(int powerLv, bool isStrength)
        {
            List<EquipInfo> list = GetEquips(EquipMgr.Instance.mOpenEquipType);
            EquipInfo info = list[mCurClickIndex];
            // The cached piece is changed in place before the list cell and the detail view are
            // redrawn from it.
            info.powerLv = powerLv;
            s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);
            EquipmentItems.Instance.EquipmentItemsList[mCurClickIndex].SetInfo(item.icon, QualityBg(item.id), Text(item.name), powerLv);
            ShowStrength(list, isStrength);
            if (StrengthIsRole)
            {
                // For the role the new level is also passed to EquipMgr by item id; pet levels are
                // only changed in place.
                EquipMgr.Instance.ChangeRoleEquipStrengthLevelByItemId(info.itemId, powerLv);
            }
        }

        public void ResponseStrengthAward()
        {
            if (StrengthIsRole)
            {
                // The claimed count rises by one locally, which moves the offered award to the
                // next rank on the redraw.
                EquipMgr.Instance.HasGetAllAwardRank++;
            }
            else
            {
                EquipMgr.Instance.HasGetPetAllAwardRank++;
            }
            ShowStrength(GetEquips(EquipMgr.Instance.mOpenEquipType), false);
        }
        #endregion

        #region 进阶
        public void InitEquipPromote()
        {
            // Tab 1 is promote in the tap group's order.
            SelectTab(1);
            ShowPromoteTab();
        }

        static s_equip_synthesis_info.s_equip_synthesis_info_data PromoteRow(int itemId)
        {
            // Rows are keyed by the source item in equipId1; the first match gives the result in
            // equipId2 and the costs in item and value.
            return s_equip_synthesis_info.GetDataByQuery(new string[] { "equipId1" }, new string[] { "==" }, new string[] { itemId.ToString() })[0];
        }

        void ShowPromoteTab()
        {
            EquipMgr.Instance.mEquipType = EquipTypeE.Promote;
            int count = EquipMgr.Instance.GetPromoteEquipInfoCount();
            EquipmentOrangeItems.Instance.CreateItems(count);
            for (int i = 0; i < count; i++)
            {
                EquipInfo e = EquipMgr.Instance.GetPromoteEquipInfoByIndex(i);
                s_item_info.s_item_info_data item = s_item_info.GetDataById(e.itemId);
                EquipmentOrangeItem cell = EquipmentOrangeItems.Instance.EquipmentOrangeItemsList[i];
                cell.SetIcon(item.icon);
                cell.SetName(Text(item.name));
                cell.SetQuality(item.quality);
                cell.SetStarLevel(e.powerLv);
            }
            EquipPromote view = Equipment.Instance.promote;
            view.SetHasProtomeItem(count > 0);
            if (count == 0)
            {
                return;
            }
            // Clamped to the promotable list, which shrinks as pieces are promoted.
            promoteIndex = Mathf.Clamp(promoteIndex, 0, count - 1);
            EquipmentOrangeItems.Instance.SetClickItemEffectByIndex(promoteIndex);
            EquipInfo info = EquipMgr.Instance.GetPromoteEquipInfoByIndex(promoteIndex);
            s_item_info.s_item_info_data cur = s_item_info.GetDataById(info.itemId);
            s_equip_synthesis_info.s_equip_synthesis_info_data row = PromoteRow(info.itemId);
            s_item_info.s_item_info_data next = s_item_info.GetDataById(row.equipId2);
            view.SetName(Text(cur.name));
            view.SetIcon(cur.icon);
            view.SetQuality(cur.quality);
            view.SetLevel(info.powerLv);
            view.SetNextIcon(next.icon);
            view.SetNextQuality(next.quality);
            // The result is shown at the same strengthen level, since promotion keeps the piece's
            // level.
            view.SetNextLevel(info.powerLv);
            // Base values now and after; extra values of the piece now (orange) and after (yellow).
            string[] props = next.properties.Split(',');
            string[] curValues = cur.propertiesValue.Split(',');
            string[] nextValues = next.propertiesValue.Split(',');
            // Names come from the result's property list and values are paired by position,
            // stopping at the shorter list. Each line shows the current value and the gain; 100
            // now and 130 after gives +30.
            for (int i = 0; i < props.Length && i < curValues.Length; i++)
            {
                view.SetProp(i, PropName(props[i]), curValues[i], "+" + (int.Parse(nextValues[i]) - int.Parse(curValues[i])));
            }
            SetExtraProps(cur, view.SetOrangeProp);
            SetExtraProps(next, view.SetYellowProp);
            // item and value are parallel comma lists, so the i-th id needs the i-th count.
            string[] costIds = row.item.Split(',');
            string[] costNums = row.value.Split(',');
            for (int i = 0; i < costIds.Length; i++)
            {
                s_item_info.s_item_info_data cost = s_item_info.GetDataById(int.Parse(costIds[i]));
                view.SetRes(i, BagMgr.Instance.GetItemNumById(cost.id) + "/" + costNums[i], Text(cost.name), cost.icon, cost.quality);
            }
            view.SetBookScale(costIds.Length > 0 ? Vector3.one : Vector3.zero);
        }

        static string PropName(string propId)
        {
            return Text(s_common_properties_info.GetDataById(int.Parse(propId)).name);
        }

        static void SetExtraProps(s_item_info.s_item_info_data item, Action<int, string, string> set)
        {
            // A piece without extra properties leaves the view's extra lines untouched.
            if (string.IsNullOrEmpty(item.addProperties))
            {
                return;
            }
            string[] props = item.addProperties.Split(',');
            string[] values = item.addPropertiesValue.Split(',');
            for (int i = 0; i < props.Length; i++)
            {
                set(i, PropName(props[i]), values[i]);
            }
        }

        void Equipment_PromoteBtn(string msg)
        {
            if (EquipMgr.Instance.GetPromoteEquipInfoCount() == 0)
            {
                return;
            }
            // promoteIndex was clamped on the last draw, and the empty case has already returned
            // above.
            EquipInfo info = EquipMgr.Instance.GetPromoteEquipInfoByIndex(promoteIndex);
            s_equip_synthesis_info.s_equip_synthesis_info_data row = PromoteRow(info.itemId);
            string[] costIds = row.item.Split(',');
            string[] costNums = row.value.Split(',');
            // Every cost line must be covered; the first one that is short stops the request with
            // a tip.
            for (int i = 0; i < costIds.Length; i++)
            {
                if (BagMgr.Instance.GetItemNumById(int.Parse(costIds[i])) < int.Parse(costNums[i]))
                {
                    Tip("equip_material_not_enough");
                    return;
                }
            }
            // Role or pet is decided by where the item is found, not by the owner tab.
            MsgEquipment.SendPromoteEquip(info.itemId, IsRoleEquip(info.itemId));
        }

        /// <summary>
        /// The promoted piece is another item now, so the equipment is asked for again.
        /// </summary>
        public void ResponseProtomeEquip()
        {
            EquipMgr.Instance.mEquipType = EquipTypeE.Promote;
            // The promote tab stays marked as current while the whole equipment list is fetched
            // again.
            MsgEquipment.SendFindRoleEquip(true);
        }
        #endregion

        #region 合成
        /// <summary>
        /// The compound row that uses itemId, null when it makes nothing.
        /// </summary>
        static s_compound_info.s_compound_info_data CompoundRow(int itemId)
        {
            // Rows are read by id from 1 to the row count, and the first row whose frontid list
            // holds the item is returned.
            for (int i = 1; i <= s_compound_info.GetDataCount(); i++)
            {
                s_compound_info.s_compound_info_data data = s_compound_info.GetDataById(i);
                // Matching is on whole comma-separated entries, so id 12 does not match a list
                // holding 123.
                if (Array.IndexOf(data.frontid.Split(','), itemId.ToString()) >= 0)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// The gem kinds of the bag on the left, the chosen kind's gems in a row, and what the
        /// chosen gem makes.
        /// </summary>
        void ShowSynthesiseTab()
        {
            EquipMgr mgr = EquipMgr.Instance;
            mgr.mEquipType = EquipTypeE.Synthesise;
            // The gem groups are rebuilt from the bag on every redraw, so their counts follow the
            // latest bag.
            mgr.ClearDiamonds();
            mgr.FillDiamondsEquipInfo();
            int count = mgr.GetDiamondsEquipInfoCount();
            EquipmentSynItems.Instance.CreateItems(count);
            for (int i = 0; i < count; i++)
            {
                EquipDiamonds group = mgr.GetDiamondsInfoByIndex(i);
                EquipmentSynItem cell = EquipmentSynItems.Instance.EquipmentSynItemsList[i];
                cell.type = group.type;
                cell.SetName(App.game.multiLangMgr.GetText("compound_type_" + group.type));
                // Each group shows the icon of its first gem.
                cell.SetIcon(s_item_info.GetDataById(group.diamondList[0].itemId).icon);
            }
            if (count == 0)
            {
                // With no gems the gem row is cleared and the detail panel is left as it was.
                EquipmentDiamondItems.Instance.ClearDiamondsInfo();
                return;
            }
            synTypeIndex = Mathf.Clamp(synTypeIndex, 0, count - 1);
            EquipmentSynItems.Instance.SetClickItemEffectByIndex(synTypeIndex);
            List<EquipDiamond> diamonds = mgr.GetDiamondsInfoByIndex(synTypeIndex).diamondList;
            EquipmentDiamondItems.Instance.CreateItems(diamonds.Count);
            for (int i = 0; i < diamonds.Count; i++)
            {
                s_item_info.s_item_info_data item = s_item_info.GetDataById(diamonds[i].itemId);
                EquipmentDiamondItem cell = EquipmentDiamondItems.Instance.EquipmentDiamondItemsList[i];
                cell.SetIcon(item.icon);
                cell.SetQuality(item.quality);
                cell.SetNum(diamonds[i].Num);
            }
            // Clamped to the chosen group, which can be shorter than the group the index came
            // from.
            diamondIndex = Mathf.Clamp(diamondIndex, 0, diamonds.Count - 1);
            EquipmentDiamondItems.Instance.SetClickItemEffectByIndex(diamondIndex);
            EquipDiamond chosen = diamonds[diamondIndex];
            s_compound_info.s_compound_info_data row = CompoundRow(chosen.itemId);
            s_item_info.s_item_info_data queen = s_item_info.GetDataById(row.queenid);
            EquipSynthesise view = Equipment.Instance.synthesise;
            view.SetName(Text(s_item_info.GetDataById(chosen.itemId).name));
            view.SetNextName(Text(queen.name));
            string[] fronts = row.frontid.Split(',');
            for (int i = 0; i < fronts.Length; i++)
            {
                view.SetResIcon(i, s_item_info.GetDataById(int.Parse(fronts[i])).icon);
                view.SetResIconBg(i, QualityBg(int.Parse(fronts[i])));
            }
            view.SetUpIcon(queen.icon);
            view.SetUpIconBg(QualityBg(queen.id));
            // The number of results the held gems make; 7 gems at 3 per result gives 2, and Max
            // stops a zero number from dividing by zero.
            view.SetUpNum(chosen.Num / Math.Max(1, row.number));
            view.SetTypeName(App.game.multiLangMgr.GetText("compound_type_" + row.type));
        }

        void Equipment_ClickSynItem(string msg)
        {
            // The message is a group's type rather than its index, so the index is found by
            // matching the type, and the gem choice goes back to the first gem. An unmatched type
            // leaves both indexes as they were.
            int type = int.Parse(msg);
            for (int i = 0; i < EquipMgr.Instance.GetDiamondsEquipInfoCount(); i++)
            {
                if (EquipMgr.Instance.GetDiamondsInfoByIndex(i).type == type)
                {
                    synTypeIndex = i;
                    diamondIndex = 0;
                }
            }
            ShowSynthesiseTab();
        }

        void Equipment_SynthesiseBtn(string msg)
        {
            if (EquipMgr.Instance.GetDiamondsEquipInfoCount() == 0)
            {
                return;
            }
            EquipDiamond chosen = EquipMgr.Instance.GetDiamondInfoByIndex(synTypeIndex, diamondIndex);
            s_compound_info.s_compound_info_data row = CompoundRow(chosen.itemId);
            // Only one result is requested, so only the cost of a single compound is checked.
            if (chosen.Num < row.number)
            {
                Tip("equip_material_not_enough");
                return;
            }
            // Sends the row's type and result id with a count of 1.
            MsgEquipment.SendSynthesis(row.type, row.queenid, 1);
        }

        public void ResponseSynthesise()
        {
            ShowSynthesiseTab();
        }
        #endregion

        #region 宝石
        bool JewelIsRole
        {
            // Anything but Pet counts as the role, read from the gem tab's own owner field.
            get { return EquipMgr.Instance.mOpenJewelEquipType != EquipRoleTypeE.Pet; }
        }

        /// <summary>
        /// The level at which socket index opens (0 for never).
        /// </summary>
        static int SocketOpenLevel(int index)
        {
            // Sockets are numbered from 0 here, but rows are keyed by type from 1, so socket 0
            // reads the row of type 1.
            List<s_equip_baoshi_info.s_equip_baoshi_info_data> rows = s_equip_baoshi_info.GetDataByQuery(new string[] { "type" },
                new string[] { "==" }, new string[] { (index + 1).ToString() });
            return rows.Count > 0 ? rows[0].open_level : 0;
        }

        static string[] Sockets(s_item_info.s_item_info_data item)
        {
            // GemstoneType lists one gem kind per socket; an empty value means the piece has no
            // sockets.
            return string.IsNullOrEmpty(item.GemstoneType) ? new string[0] : item.GemstoneType.Split(',');
        }

        void ShowJewelTab()
        {
            EquipMgr.Instance.mEquipType = EquipTypeE.Jewel;
            List<EquipInfo> list = GetEquips(EquipMgr.Instance.mOpenJewelEquipType);
            EquipJewelItems items = EquipJewelItems.Instance;
            foreach (EquipJewelItem old in items.EquipJewelItemsList)
            {
                // Old cells are destroyed at once rather than at frame end, so CreateItems builds
                // on an empty list.
                UnityEngine.Object.DestroyImmediate(old.gameObject);
            }
            items.EquipJewelItemsList.Clear();
            if (list.Count == 0)
            {
                return;
            }
            items.CreateItems(list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                s_item_info.s_item_info_data item = s_item_info.GetDataById(list[i].itemId);
                EquipJewelItem cell = items.EquipJewelItemsList[i];
                cell.SetIcon(item.icon);
                cell.SetName(Text(item.name));
                cell.SetQuality(item.quality);
                cell.SetStarLevel(list[i].powerLv);
                cell.SetTip(false);
            }
            if (JewelIsRole)
            {
                EquipMgr.Instance.UpdateRoleEquipJewelStrengthState();
            }
            // Clamped after the list is drawn, so a shorter list after an owner switch or a change
            // in pieces stays in range.
            jewelIndex = Mathf.Clamp(jewelIndex, 0, list.Count - 1);
            items.SetClickItemEffectByIndex(jewelIndex);
            EquipInfo info = list[jewelIndex];
            s_item_info.s_item_info_data equip = s_item_info.GetDataById(info.itemId);
            global::EquipJewelInlay view = Equipment.Instance.jewelInlay;
            string[] sockets = Sockets(equip);
            view.SetEquip(equip.icon, QualityBg(equip.id), Text(equip.name), sockets.Length);
            for (int j = 0; j < sockets.Length; j++)
            {
                // A socket with no matching entry in jewelList is drawn empty.
                EquipJewelInlay jewel = info.jewelList.Find(x => x.pos == j);
                s_item_info.s_item_info_data gem = jewel == null ? null : s_item_info.GetDataById(jewel.itemId);
                // The last argument marks the socket locked while the player is below its open
                // level; a socket with no row has open level 0 and is not drawn as locked.
                view.SetSocket(j, gem == null ? string.Empty : gem.icon, gem == null ? string.Empty : Text(gem.name),
                    App.game.localUserData.Level < SocketOpenLevel(j));
            }
        }

        EquipInfo ChosenJewelEquip()
        {
            List<EquipInfo> list = GetEquips(EquipMgr.Instance.mOpenJewelEquipType);
            // Returns null when the index is past the list, which the click handlers check.
            return jewelIndex < list.Count ? list[jewelIndex] : null;
        }

        /// <summary>
        /// Sets the strongest gem of the bag that fits the socket's kind.
        /// </summary>
        void Equipment_JewelSet(string msg)
        {
            int socket = int.Parse(msg);
            EquipInfo info = ChosenJewelEquip();
            if (info == null)
            {
                return;
            }
            s_item_info.s_item_info_data equip = s_item_info.GetDataById(info.itemId);
            int openLevel = SocketOpenLevel(socket);
            // A socket without an open level is refused as well, and the tip is then given level
            // 0.
            if (openLevel <= 0 || App.game.localUserData.Level < openLevel)
            {
                Tip("equip_jewel_locked", openLevel);
                return;
            }
            // The socket's gem kind is read by position from GemstoneType.
            int kind = int.Parse(Sockets(equip)[socket]);
            int best = 0;
            EquipMgr mgr = EquipMgr.Instance;
            mgr.ClearDiamonds();
            mgr.FillDiamondsEquipInfo();
            for (int i = 0; i < mgr.GetDiamondsEquipInfoCount(); i++)
            {
                EquipDiamonds group = mgr.GetDiamondsInfoByIndex(i);
                // Only groups of type 2 are searched for a gem.
                if (group.type != 2)
                {
                    continue;
                }
                foreach (EquipDiamond d in group.diamondList)
                {
                    s_item_info.s_item_info_data gem = s_item_info.GetDataById(d.itemId);
                    // Keeps the matching gem with the highest fighting value; best 0 means none
                    // found yet, and ties keep the first one seen.
                    if (gem.smalltype == kind && (best == 0 || gem.fighting > s_item_info.GetDataById(best).fighting))
                    {
                        best = d.itemId;
                    }
                }
            }
            if (best == 0)
            {
                Tip("equip_jewel_none");
                return;
            }
            // The socket and gem are kept for ResponseSetStone, which records them once the server
            // agrees.
            pendingSocket = socket;
            pendingJewelId = best;
            // The piece is named to the server by its small type together with the socket and the
            // gem id.
            MsgEquipment.SendSetStone(JewelIsRole, equip.smalltype, socket, best);
        }

        void Equipment_JewelRemove(string msg)
        {
            int socket = int.Parse(msg);
            EquipInfo info = ChosenJewelEquip();
            EquipJewelInlay jewel = info == null ? null : info.jewelList.Find(x => x.pos == socket);
            if (jewel == null)
            {
                return;
            }
            // Only the socket is kept; ResponseRemoveStone clears it from the chosen piece's list.
            pendingSocket = socket;
            MsgEquipment.SendRemoveJewel(JewelIsRole, s_item_info.GetDataById(info.itemId).smalltype, socket, jewel.itemId);
        }

        /// <summary>
        /// Opens the upgrade of the socket's gem into the gem its compound row makes.
        /// </summary>
        void Equipment_JewelUp(string msg)
        {
            int socket = int.Parse(msg);
            EquipInfo info = ChosenJewelEquip();
            EquipJewelInlay jewel = info == null ? null : info.jewelList.Find(x => x.pos == socket);
            if (jewel == null)
            {
                return;
            }
            s_compound_info.s_compound_info_data row = CompoundRow(jewel.itemId);
            // No row that uses this gem means it cannot be upgraded further.
            if (row == null)
            {
                Tip("equip_jewel_top");
                return;
            }
            pendingSocket = socket;
            // The gem's row supplies the result id (queenid) and how many of the current gem are
            // needed (number).
            EquipJewelUpFrame.Register(JewelIsRole, s_item_info.GetDataById(info.itemId).smalltype, socket, jewel.itemId, row.queenid, row.number);
        }

        public void ResponseSetStone()
        {
            EquipInfo info = ChosenJewelEquip();
            // Any gem already recorded in the socket is removed first, so the socket holds exactly
            // one entry after the swap.
            info.jewelList.RemoveAll(x => x.pos == pendingSocket);
            EquipJewelInlay jewel = new EquipJewelInlay();
            jewel.pos = pendingSocket;
            jewel.itemId = pendingJewelId;
            info.jewelList.Add(jewel);
            ShowJewelTab();
        }

        public void ResponseRemoveStone()
        {
            // Drops the recorded gem of the pending socket from the chosen piece and redraws.
            ChosenJewelEquip().jewelList.RemoveAll(x => x.pos == pendingSocket);
            ShowJewelTab();
        }

        /// <summary>
        /// The socket's gem became toItemId.
        /// </summary>
        public void ResponseJewelUp(int toItemId)
        {
            // If the socket has no recorded gem, the list stays as it is and only the redraw
            // happens.
            EquipJewelInlay jewel = ChosenJewelEquip().jewelList.Find(x => x.pos == pendingSocket);
            if (jewel != null)
            {
                jewel.itemId = toItemId;
            }
            ShowJewelTab();
        }
        #endregion

        #region 熔炼
        /// <summary>
        /// The refine summary is asked for once a tab switch of the player's own brings the tab up;
        /// a switch made by the equipment answer leaves the asking to it.
        /// </summary>
        void Equipment_TabDevour(string msg)
        {
            bool byPlayer = EquipMgr.Instance.mEquipType != EquipTypeE.Devour;
            EquipMgr.Instance.mEquipType = EquipTypeE.Devour;
            // Refine data already held is redrawn directly on any switch, without asking the
            // server.
            if (EquipMgr.Instance.hadDevourInfo)
            {
                EquipMgr.Instance.ShowDevour();
            }
            else if (byPlayer)
            {
                MsgEquipment.SendRefineSummary();
            }
        }
        #endregion

        #region 点金
        void Equipment_TabGild(string msg)
        {
            // Only a switch from another tab asks for the gild summary, and repeats of the event
            // do nothing; the tab is drawn by InitEquipGild when the answer arrives.
            if (EquipMgr.Instance.mEquipType != EquipTypeE.Gild)
            {
                EquipMgr.Instance.mEquipType = EquipTypeE.Gild;
                MsgEquipment.SendGildSummary();
            }
        }

        /// <summary>
        /// The gild levels arrived: a tab per slot, the first slot shown.
        /// </summary>
        public void InitEquipGild()
        {
            EquipmentGild view = Equipment.Instance.gild;
            for (int i = 0; i < EquipMgr.Instance.GetRoleEquipInfoCount(); i++)
            {
                EquipInfo info = EquipMgr.Instance.GetRoleEquipInfoByIndex(i);
                s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);
                // Tabs are 0-based by slot, so small type 1 fills tab 0.
                view.SetTab(item.smalltype - 1, CommonTools.GetEquipPositionName(item.bigtype, item.smalltype), info.GildLv, info.canGild);
            }
            // Each time the levels arrive, the view goes back to the weapon slot.
            gildPos = (int)EquipmentCommon.EquipPositionTypeE.WEAPON;
            ShowGild();
        }

        EquipInfo GildEquip()
        {
            for (int i = 0; i < EquipMgr.Instance.GetRoleEquipInfoCount(); i++)
            {
                EquipInfo info = EquipMgr.Instance.GetRoleEquipInfoByIndex(i);
                // Picks the role's piece whose small type equals the chosen slot; returns null
                // when that slot is empty, and the gild handlers then do nothing.
                if (s_item_info.GetDataById(info.itemId).smalltype == gildPos)
                {
                    return info;
                }
            }
            return null;
        }

        static s_equip_dujin_info.s_equip_dujin_info_data GildRow(int lv, int pos)
        {
            List<s_equip_dujin_info.s_equip_dujin_info_data> rows = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                new string[] { "==", "==", "==" }, new string[] { lv.ToString(), App.game.localUserData.Career.ToString(), pos.ToString() });
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// The chosen slot's piece with the costs of its next gild level: items of the bag (type 5),
        /// coins (resource 2) and fragments (any other resource).
        /// </summary>
        void ShowGild()
        {
            EquipInfo info = GildEquip();
            if (info == null)
            {
                return;
            }
            s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);
            EquipmentGild view = Equipment.Instance.gild;
            // Costs shown are those of GildLv + 1; with no such row the piece is at its top gild
            // level and no costs are listed.
            s_equip_dujin_info.s_equip_dujin_info_data next = GildRow(info.GildLv + 1, gildPos);
            view.SetInfo(item.icon, Text(item.name), info.GildLv, next == null);
            string[] ids = next == null ? new string[0] : next.item.Split(',');
            view.costItems.CreateItems(ids.Length);
            for (int i = 0; i < ids.Length; i++)
            {
                EquipmentCostItem cost = view.costItems.EquipmentCostItemsList[i];
                int id = int.Parse(ids[i]);
                // type, item and value are parallel comma lists read at the same position.
                bool isItem = next.type.Split(',')[i] == "5";
                // Non-item costs use an icon named resource_ plus the id (resource_2 for coins)
                // and base quality 1.
                cost.SetIcon(isItem ? s_item_info.GetDataById(id).icon : "resource_" + id);
                cost.SetQuality(isItem ? s_item_info.GetDataById(id).quality : 1);
                // The held amount is capped at int.MaxValue because the label takes an int while
                // coins are a long.
                cost.SetLabel((int)Math.Min(int.MaxValue, GildHeld(isItem, id)), int.Parse(next.value.Split(',')[i]));
            }
        }

        static long GildHeld(bool isItem, int id)
        {
            if (isItem)
            {
                return BagMgr.Instance.GetItemNumById(id);
            }
            // Resource id 2 reads coins, and any other resource id reads the fragment total.
            return id == 2 ? App.game.localUserData.Coin : App.game.localUserData.omniFragment;
        }

        /// <summary>
        /// Gilds the chosen slot, or tells what is missing.
        /// </summary>
        void Equipment_GildBtn(string msg)
        {
            EquipInfo info = GildEquip();
            if (info == null)
            {
                return;
            }
            s_equip_dujin_info.s_equip_dujin_info_data next = GildRow(info.GildLv + 1, gildPos);
            if (next == null)
            {
                Tip("equip_gild_max");
                return;
            }
            string[] ids = next.item.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                // Each cost is checked in list order against what is held, using the same reading
                // as ShowGild.
                bool isItem = next.type.Split(',')[i] == "5";
                int id = int.Parse(ids[i]);
                if (GildHeld(isItem, id) < int.Parse(next.value.Split(',')[i]))
                {
                    // The first missing cost stops the request, and only coins get their own tip.
                    Tip(!isItem && id == 2 ? "equip_coin_not_enough" : "equip_material_not_enough");
                    return;
                }
            }
            // The request takes a 0-based slot, so position 1 is sent as 0.
            MsgEquipment.SendGild(gildPos - 1);
        }

        public void RefreshGild(int newLevel)
        {
            // newLevel is not read; the level is taken again from the cached piece.
            ShowGild();
        }

        public void RefreshGildTab(int tab, int newLevel)
        {
            // Only the tab's level label changes; the detail panel is redrawn by RefreshGild.
            Equipment.Instance.gild.SetTabLevel(tab, newLevel);
        }
        #endregion
    }
}
