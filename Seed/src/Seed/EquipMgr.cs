/*
 * Keeps the player's equipment state in one lazily created singleton: role and pet equipment
 * lists, a promotion list, owned gems grouped by compound-table type, and static strengthen
 * records keyed by equipment position. Server responses for gild, refine and strengthen are merged
 * into these lists. The code then derives eligibility flags, progress bars and tip icons and
 * pushes them into UI singletons such as EquipmentFrame, EquipmentDevour, EquipmentItems and
 * EquipJewelItems. Most lookups go through the item table's smalltype, which serves as the
 * position key. The refine flow is ordered: ShowDevour builds the tags and material list,
 * DevourSelectResItem builds up pending experience for devourCurTag, ClickDevourButton sends the
 * request, and RefineUpdate applies the result and clears the pending value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// One shared instance reached through Instance. DestoryEquipMgr empties the instance's
    /// collections and drops it, so the next access builds a fresh, empty one; the static
    /// roleEquipStrengthDic is not part of that reset.
    /// </summary>
    public class EquipMgr
    {

        private static EquipMgr instance = null;
        public static EquipMgr Instance
        {
            get
            {
                // The instance is created on first access, and Init runs once right after
                // construction.
                if (instance == null)
                {
                    instance = new EquipMgr();
                    instance.Init();
                }
                return instance;
            }
        }

        /// <summary>
        /// Clears every collection of the current instance and then discards it. It reads instance
        /// fields directly, so it expects Instance to have been created at least once before the
        /// call.
        /// </summary>
        public static void DestoryEquipMgr()
        {
            // Each gem group's inner list is emptied before the outer list is cleared, the same
            // order ClearDiamonds uses.
            for (int a = 0; a < instance.diamondsInfoList.Count; a++)
            {
                instance.diamondsInfoList[a].diamondList.Clear();
            }
            instance.diamondsInfoList.Clear();
            instance.roleEquipInfoList.Clear();
            instance.petEquipInfoList.Clear();
            instance.itemInfoDic.Clear();
            instance.promoteEquipInfoList.Clear();

            // After this the next Instance read builds a new object. Selection fields such as
            // devourCurTag and hadDevourInfo then return to their initial values.
            instance = null;
        }

        /// <summary>
        /// Runs once from Instance after construction. It has no body, so a new instance holds only
        /// what the field initializers give it.
        /// </summary>
        private void Init()
        {

        }

        #region EquipMain
        /// <summary>
        /// Entries appear in the order AddRoleEquipItem received them. Index i is also used as the
        /// UI slot index by UpdateEquipStrengthTag, UpdateRoleEquipJewelStrengthState and the
        /// devour tags, so list order has to match the UI item order.
        /// </summary>
        private List<EquipInfo> roleEquipInfoList = new List<EquipInfo>();
        public void ResetRoleEquips()
        {
            roleEquipInfoList.Clear();
        }
        public void AddRoleEquipItem(EquipInfo equipInfo)
        {
            roleEquipInfoList.Add(equipInfo);
        }
        public int GetRoleEquipInfoCount()
        {
            return roleEquipInfoList.Count;
        }
        /// <summary>
        /// No range check; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public EquipInfo GetRoleEquipInfoByIndex(int index)
        {
            return roleEquipInfoList[index];
        }
        /// <summary>
        /// Linear scan that returns the first entry with this itemId, or null when none matches; j
        /// caches the count once.
        /// </summary>
        public EquipInfo GetRoleEquipInfoByItemId(int id)
        {
            for (int i = 0, j = roleEquipInfoList.Count; i < j; i++)
            {
                if (roleEquipInfoList[i].itemId == id)
                {
                    return roleEquipInfoList[i];
                }
            }
            return null;
        }


        /// <summary>
        /// List.Sort is not stable, so entries that compare equal (same powerLv and smalltype) may
        /// change their relative order.
        /// </summary>
        public void SortRoleEquipItem()
        {
            roleEquipInfoList.Sort(CompareRoleEquipFunc);
        }
        /// <summary>
        /// Orders ascending by powerLv, and breaks ties by the item table's smalltype. Example:
        /// powerLv 3 against 5 gives -1; powerLv 4 against 4 with smalltype 2 against 1 gives 1. A
        /// null argument yields 0. Each itemId must exist in s_item_info, because the looked-up row
        /// is read without a check.
        /// </summary>
        public static int CompareRoleEquipFunc(EquipInfo a, EquipInfo b)
        {
            s_item_info.s_item_info_data aInfo = null;
            s_item_info.s_item_info_data bInfo = null;
            if (a != null && b != null)
            {
                if (a.powerLv < b.powerLv)
                {
                    return -1;
                }
                else if (a.powerLv > b.powerLv)
                {
                    return 1;
                }
                else
                {
                    // The table is consulted only when powerLv ties, so items with different
                    // strengthen levels never need a lookup.
                    aInfo = s_item_info.GetDataById(a.itemId);
                    bInfo = s_item_info.GetDataById(b.itemId);
                    if (aInfo.smalltype < bInfo.smalltype)
                    {
                        return -1;
                    }
                    else if (aInfo.smalltype > bInfo.smalltype)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
        public void SortRoleEquipItemByType()
        {
            roleEquipInfoList.Sort(CompareRoleEquipTypeFunc);
        }
        /// <summary>
        /// Orders by smalltype alone, ignoring powerLv; a null argument or equal types yield 0.
        /// </summary>
        public static int CompareRoleEquipTypeFunc(EquipInfo a, EquipInfo b)
        {
            s_item_info.s_item_info_data aInfo = null;
            s_item_info.s_item_info_data bInfo = null;
            if (a != null && b != null)
            {
                aInfo = s_item_info.GetDataById(a.itemId);
                bInfo = s_item_info.GetDataById(b.itemId);
                if (aInfo.smalltype < bInfo.smalltype)
                {
                    return -1;
                }
                else if (aInfo.smalltype > bInfo.smalltype)
                {
                    return 1;
                }
            }
            return 0;
        }
        #endregion

        #region PetEquipMain
        /// <summary>
        /// Pet equipment, kept apart from the role list with the same add, count, index and lookup
        /// pattern.
        /// </summary>
        private List<EquipInfo> petEquipInfoList = new List<EquipInfo>();
        public void ResetPetEquips()
        {
            petEquipInfoList.Clear();
        }
        public void AddPetEquipItem(EquipInfo equipInfo)
        {
            petEquipInfoList.Add(equipInfo);
        }
        public int GetPetEquipInfoCount()
        {
            return petEquipInfoList.Count;
        }
        public EquipInfo GetPetEquipInfoByIndex(int index)
        {
            return petEquipInfoList[index];
        }
        /// <summary>
        /// Same first-match linear search as the role version, returning null when no entry has
        /// this itemId.
        /// </summary>
        public EquipInfo GetPetEquipInfoByItemId(int id)
        {
            for (int i = 0, j = petEquipInfoList.Count; i < j; i++)
            {
                if (petEquipInfoList[i].itemId == id)
                {
                    return petEquipInfoList[i];
                }
            }
            return null;
        }
        public void SortPetEquipItem()
        {
            petEquipInfoList.Sort(ComparePetEquipFunc);
        }
        /// <summary>
        /// Ascending powerLv first. On a powerLv tie, control falls to the smalltype comparison
        /// after the block. That part reads a.itemId and b.itemId whether or not the null check
        /// passed, so both arguments must be non-null.
        /// </summary>
        public static int ComparePetEquipFunc(EquipInfo a, EquipInfo b)
        {
            s_item_info.s_item_info_data aInfo = null;
            s_item_info.s_item_info_data bInfo = null;

            if (a != null && b != null)
            {
                if (a.powerLv < b.powerLv)
                {
                    return -1;
                }
                else if (a.powerLv > b.powerLv)
                {
                    return 1;
                }
            }
            aInfo = s_item_info.GetDataById(a.itemId);
            bInfo = s_item_info.GetDataById(b.itemId);
            if (aInfo.smalltype < bInfo.smalltype)
            {
                return -1;
            }
            else if (aInfo.smalltype > bInfo.smalltype)
            {
                return 1;
            }
            return 0;
        }
        public void SortPetEquipItemByType()
        {
            petEquipInfoList.Sort(ComparePetEquipTypeFunc);
        }
        /// <summary>
        /// Compares smalltype only, with no null check, so every list entry must be non-null and
        /// present in the item table.
        /// </summary>
        public static int ComparePetEquipTypeFunc(EquipInfo a, EquipInfo b)
        {
            s_item_info.s_item_info_data aInfo = null;
            s_item_info.s_item_info_data bInfo = null;



            aInfo = s_item_info.GetDataById(a.itemId);
            bInfo = s_item_info.GetDataById(b.itemId);
            if (aInfo.smalltype < bInfo.smalltype)
            {
                return -1;
            }
            else if (aInfo.smalltype > bInfo.smalltype)
            {
                return 1;
            }
            return 0;
        }
        #endregion

        private Dictionary<int, int> itemInfoDic = new Dictionary<int, int>();
        public EquipRoleTypeE mRoleType;
        public EquipTypeE mEquipType;
        public EquipRoleTypeE mOpenEquipType = EquipRoleTypeE.Role;
        public EquipRoleTypeE mOpenJewelEquipType = EquipRoleTypeE.Role;
        public int HasGetAllAwardRank = 0;
        public int HasGetPetAllAwardRank = 0;
        public EquipRoleTypeE mJewelRoleType;
        public EquipRoleTypeE mGildRoleType;
        /// <summary>
        /// Set to true once a refine summary has been merged by AddDevourInfoInRoleEquipInfoList;
        /// only a new instance starts it at false again.
        /// </summary>
        public bool hadDevourInfo = false;

        /// <summary>
        /// Pass-through to the bag's count for this item id.
        /// </summary>
        public int GetItemById(int id)
        {
            return BagMgr.Instance.GetItemNumById(id);
        }

        #region 晋阶部分
        /// <summary>
        /// Promotion candidates, filled and emptied by the caller through the Reset/Add/Remove
        /// methods below.
        /// </summary>
        private List<EquipInfo> promoteEquipInfoList = new List<EquipInfo>();
        public void ResetPromoteEquips()
        {
            promoteEquipInfoList.Clear();
        }
        public void AddPromoteEquipItem(EquipInfo equipInfo)
        {
            promoteEquipInfoList.Add(equipInfo);
        }
        public int GetPromoteEquipInfoCount()
        {
            return promoteEquipInfoList.Count;
        }
        public EquipInfo GetPromoteEquipInfoByIndex(int index)
        {
            return promoteEquipInfoList[index];
        }
        /// <summary>
        /// RemoveAt shifts every later entry down by one, so a caller removing while looping
        /// forward by index has to adjust its index.
        /// </summary>
        public void RemovePromoteEquipInfoByIndex(int index)
        {
            promoteEquipInfoList.RemoveAt(index);
        }
        #endregion

        #region 宝石部分
        /// <summary>
        /// One EquipDiamonds per run of same-typed compound rows, each holding item id and count
        /// pairs. Filled by FillDiamondsEquipInfo and emptied by ClearDiamonds.
        /// </summary>
        private List<EquipDiamonds> diamondsInfoList = new List<EquipDiamonds>();

        public int GetDiamondsEquipInfoCount()
        {
            return diamondsInfoList.Count;
        }
        /// <summary>
        /// Appends without clearing first, so callers clear beforehand
        /// (UpdateRoleEquipJewelStrengthState calls ClearDiamonds first). Only compound rows with
        /// type below 100 whose frontid item is in the bag are recorded. A group is keyed by
        /// consecutive rows, not by type: owned rows with types 2,2,3,2 produce three groups [2:
        /// two items], [3], [2].
        /// </summary>
        public void FillDiamondsEquipInfo()
        {
            int curType = -1;
            s_compound_info.s_compound_info_data data = null;
            EquipDiamonds tempDiamonds = null;

            int num = 0;
            // Compound ids are walked from 1 to GetDataCount inclusive, so the table's ids are
            // expected to run contiguously from 1.
            for (int a = 1, b = s_compound_info.GetDataCount() + 0; a <= b; a++)
            {
                data = s_compound_info.GetDataById(a);
                if (data.type < 100)
                {
                    // frontid is parsed as a single integer here; int.Parse throws if the field
                    // holds anything else.
                    num = BagMgr.Instance.GetItemNumById(int.Parse(data.frontid));
                    if (num > 0)
                    {
                        // curType only changes on rows that pass both filters, so skipped rows
                        // between two same-type rows do not start a new group.
                        if (curType != data.type)
                        {
                            curType = data.type;
                            tempDiamonds = new EquipDiamonds();
                            tempDiamonds.type = curType;
                            diamondsInfoList.Add(tempDiamonds);
                        }

                        EquipDiamond newTempDiamond = new EquipDiamond();
                        newTempDiamond.itemId = int.Parse(data.frontid);
                        newTempDiamond.Num = num;
                        tempDiamonds.diamondList.Add(newTempDiamond);
                    }
                }
            }
        }
        public EquipDiamonds GetDiamondsInfoByIndex(int index)
        {
            return diamondsInfoList[index];
        }
        /// <summary>
        /// Two-level index: group first, then the entry inside that group; either index out of
        /// range throws.
        /// </summary>
        public EquipDiamond GetDiamondInfoByIndex(int diamondsIndex, int index)
        {
            return diamondsInfoList[diamondsIndex].diamondList[index];
        }
        /// <summary>
        /// Adds num, which may be negative, to the entry with this itemId in one group, and removes
        /// the entry when its count lands exactly on 0. When the item is absent, a new entry is
        /// inserted before the first larger itemId, keeping ascending order if the list already has
        /// it. Example: ids [101,105], adding 103 inserts at index 1, giving [101,103,105].
        /// </summary>
        public void AddDiamondNumById(int diamondsIndex, int itemId, int num)
        {
            int count = diamondsInfoList[diamondsIndex].diamondList.Count;
            EquipDiamond tempDiamond = null;
            int i = 0;
            for (; i < count; i++)
            {
                tempDiamond = diamondsInfoList[diamondsIndex].diamondList[i];
                if (itemId == tempDiamond.itemId)
                {
                    tempDiamond.Num += num;
                    if (tempDiamond.Num == 0)//数量正常不可能为0
                    {
                        diamondsInfoList[diamondsIndex].diamondList.RemoveAt(i);
                    }
                    break;
                }
            }
            // i equals count only when the first loop ran to the end without a match; a match
            // breaks out early, even after a removal, and skips insertion.
            if (i == count)
            {
                i = 0;
                for (; i < count; i++)
                {
                    tempDiamond = diamondsInfoList[diamondsIndex].diamondList[i];
                    if (itemId < tempDiamond.itemId)
                    {
                        EquipDiamond equipDiamond = new EquipDiamond();
                        equipDiamond.itemId = itemId;
                        equipDiamond.Num = num;
                        diamondsInfoList[diamondsIndex].diamondList.Insert(i, equipDiamond);
                        break;
                    }
                }

                // No existing itemId is larger, or the group is empty (count 0 skips both loops),
                // so the new entry goes at the end.
                if (i == count)
                {
                    EquipDiamond equipDiamond = new EquipDiamond();
                    equipDiamond.itemId = itemId;
                    equipDiamond.Num = num;
                    diamondsInfoList[diamondsIndex].diamondList.Add(equipDiamond);
                }

            }
        }
        /// <summary>
        /// Returns the stored count for this item in the given group, or 0 when the group has no
        /// such entry.
        /// </summary>
        public int GetDiamondNumById(int diamondsIndex, int itemId)
        {
            int num = diamondsInfoList[diamondsIndex].diamondList.Count;
            EquipDiamond tempDiamond = null;
            for (int i = 0; i < num; i++)
            {
                tempDiamond = diamondsInfoList[diamondsIndex].diamondList[i];
                if (itemId == tempDiamond.itemId)
                {
                    return tempDiamond.Num;
                }
            }
            return 0;
        }
        /// <summary>
        /// Empties each group's inner list before dropping the groups, leaving the list ready for a
        /// fresh FillDiamondsEquipInfo.
        /// </summary>
        public void ClearDiamonds()
        {
            for (int i = 0; i < diamondsInfoList.Count; i++)
            {
                diamondsInfoList[i].diamondList.Clear();
            }
            diamondsInfoList.Clear();
        }
        #endregion

        #region 装备锻造部分
        /// <summary>
        /// For each role equipment it copies the gild level from the summary entry whose
        /// position_type equals the item's smalltype; with duplicates the last one wins. It then
        /// reads the gild cost for that level and clears canGild when any cost is not covered. The
        /// method only ever sets canGild to false, so an entry keeps whatever value it already held
        /// otherwise. After the loop the frame's gild view is initialised.
        /// </summary>
        public void AddGildInfoInRoleEquipInfoList(equip.GildSummaryResponse msgData)
        {
            for (int i = 0; i < roleEquipInfoList.Count; i++)
            {
                s_item_info.s_item_info_data equipInfo = s_item_info.GetDataById(roleEquipInfoList[i].itemId);

                for (int j = 0; j < msgData.list.Count; j++)
                {
                    if (equipInfo.smalltype == (int)msgData.list[j].position_type)
                    {
                        roleEquipInfoList[i].GildLv = (int)msgData.list[j].level;
                    }
                }
                //根据锻造的部位以及锻造等级及2查找for表获取该锻造等级对应的消耗材料
                List<s_equip_dujin_info.s_equip_dujin_info_data> consumeEquipDujinList = null;
                // A GildLv of 0 is looked up as level 1; every query also filters on the player's
                // Career and the equipment position.
                if (roleEquipInfoList[i].GildLv == 0)
                {
                    consumeEquipDujinList = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                    new string[] { "==", "==", "==" }, new string[] { "1", (App.game.localUserData.Career).ToString(), equipInfo.smalltype.ToString() });
                }
                else
                {
                    consumeEquipDujinList = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                    new string[] { "==", "==", "==" }, new string[] { roleEquipInfoList[i].GildLv.ToString(), (App.game.localUserData.Career).ToString(), equipInfo.smalltype.ToString() });
                }

                List<s_equip_dujin_info.s_equip_dujin_info_data> curEquipDujinList = null;
                // When the row's target is 0, costs come from the current level's row; otherwise
                // they come from the next level. Example: GildLv 3 with a nonzero target reads the
                // level 4 row. A target of 0 also forces canGild to false in every check below.
                if (consumeEquipDujinList[0].target == 0)
                {
                    curEquipDujinList = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                    new string[] { "==", "==", "==" }, new string[] { (roleEquipInfoList[i].GildLv).ToString(), (App.game.localUserData.Career).ToString(), equipInfo.smalltype.ToString() });
                }
                else
                {
                    curEquipDujinList = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                    new string[] { "==", "==", "==" }, new string[] { (roleEquipInfoList[i].GildLv + 1).ToString(), (App.game.localUserData.Career).ToString(), equipInfo.smalltype.ToString() });
                }

                // item, value and type are parallel comma lists read position by position, so
                // value and type must have at least as many parts as item, or indexing throws.
                string[] itemIdStr = curEquipDujinList[0].item.Split(',');
                string[] itemValueStr = curEquipDujinList[0].value.Split(',');
                string[] tempTypeStr = curEquipDujinList[0].type.Split(',');

                for (int j = 0; j < itemIdStr.Length; j++)
                {
                    // Parts of type code "5" are checked against the bag count of that item. All
                    // other parts are checked against the user's Coin when the id is 2 and against
                    // omniFragment otherwise.
                    if (tempTypeStr[j].Equals("5"))
                    {
                        s_item_info.s_item_info_data levelItemInfo = s_item_info.GetDataById(int.Parse(itemIdStr[j]));
                        if (BagMgr.Instance.GetItemNumById(int.Parse(itemIdStr[j])) < int.Parse(itemValueStr[j])
                            || consumeEquipDujinList[0].target == 0)
                        {
                            roleEquipInfoList[i].canGild = false;

                        }
                    }
                    else
                    {
                        s_resources_info.s_resources_info_data tempInfo = s_resources_info.GetDataById(int.Parse(itemIdStr[j]));

                        if (int.Parse(itemIdStr[j]) == 2)
                        {
                            if (App.game.localUserData.Coin < int.Parse(itemValueStr[j]) || consumeEquipDujinList[0].target == 0)
                            {
                                roleEquipInfoList[i].canGild = false;

                            }
                        }
                        else
                        {
                            if (App.game.localUserData.omniFragment < int.Parse(itemValueStr[j]) || consumeEquipDujinList[0].target == 0)
                            {
                                roleEquipInfoList[i].canGild = false;

                            }
                        }
                    }
                }


            }
            EquipmentFrame.Instance.InitEquipGild();
        }
        /// <summary>
        /// 装备锻造之后更新tab装备seed数据
        /// </summary>
        /// <param name="msgData">Message data.</param>
        public void GildUpdate(equip.GildResponse msgData)
        {
            // The halo id is read before any level changes so that it can be compared once the new
            // gild level has been applied.
            int lastHaloId = PlayerObject.CurSelfHaloId();
            for (int i = 0; i < roleEquipInfoList.Count; i++)
            {
                // Only the equipment whose smalltype matches the response's position takes the new
                // level, but canGild is recomputed for every entry with the same rules as
                // AddGildInfoInRoleEquipInfoList.
                s_item_info.s_item_info_data tempDate = s_item_info.GetDataById(roleEquipInfoList[i].itemId);
                if (tempDate.smalltype == (int)msgData.position_type)
                {
                    roleEquipInfoList[i].GildLv = (int)msgData.new_level;
                }



                //根据锻造的部位以及锻造等级及1在搜索for表
                //根据1可以获取该锻造等级对应的消耗材料列表
                List<s_equip_dujin_info.s_equip_dujin_info_data> consumeEquipDujinList = null;
                if (roleEquipInfoList[i].GildLv == 0)
                {
                    consumeEquipDujinList = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                    new string[] { "==", "==", "==" }, new string[] { "1", (App.game.localUserData.Career).ToString(), tempDate.smalltype.ToString() });
                }
                else
                {
                    consumeEquipDujinList = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                    new string[] { "==", "==", "==" }, new string[] { roleEquipInfoList[i].GildLv.ToString(), (App.game.localUserData.Career).ToString(), tempDate.smalltype.ToString() });
                }


                List<s_equip_dujin_info.s_equip_dujin_info_data> curEquipDujinList = null;
                // Same level choice as the summary path: a target of 0 keeps the current level's
                // costs, otherwise the next level's costs are used.
                if (consumeEquipDujinList[0].target == 0)
                {
                   curEquipDujinList = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                    new string[] { "==", "==", "==" }, new string[] { (roleEquipInfoList[i].GildLv).ToString(), (App.game.localUserData.Career).ToString(), tempDate.smalltype.ToString() });
                }
                else
                {
                    curEquipDujinList = s_equip_dujin_info.GetDataByQuery(new string[] { "level", "profession", "part" },
                    new string[] { "==", "==", "==" }, new string[] { (roleEquipInfoList[i].GildLv + 1).ToString(), (App.game.localUserData.Career).ToString(), tempDate.smalltype.ToString() });
                }
                

                //获取for表消耗材料列表中itemid，value，type string数组
                string[] itemIdStr = curEquipDujinList[0].item.Split(',');
                string[] itemValueStr = curEquipDujinList[0].value.Split(',');
                string[] tempTypeStr = curEquipDujinList[0].type.Split(',');

                for (int j = 0; j < itemIdStr.Length; j++)
                {
                    if (tempTypeStr[j].Equals("5"))
                    {
                        s_item_info.s_item_info_data levelItemInfo = s_item_info.GetDataById(int.Parse(itemIdStr[j]));
                        if (BagMgr.Instance.GetItemNumById(int.Parse(itemIdStr[j])) < int.Parse(itemValueStr[j])
                            || consumeEquipDujinList[0].target == 0)
                        {
                            roleEquipInfoList[i].canGild = false;

                        }
                    }
                    else
                    {
                        s_resources_info.s_resources_info_data tempInfo = s_resources_info.GetDataById(int.Parse(itemIdStr[j]));

                        if (int.Parse(itemIdStr[j]) == 2)
                        {
                            if (App.game.localUserData.Coin < int.Parse(itemValueStr[j]) || consumeEquipDujinList[0].target == 0)
                            {
                                roleEquipInfoList[i].canGild = false;

                            }
                        }
                        else
                        {
                            if (App.game.localUserData.omniFragment < int.Parse(itemValueStr[j]) || consumeEquipDujinList[0].target == 0)
                            {
                                roleEquipInfoList[i].canGild = false;

                            }
                        }
                    }
                }

                //装备锻造成功之后只更新对应的tab界面及左侧最高等级该头部和右侧等级
                EquipmentFrame.Instance.RefreshGild(msgData.new_level);
                // These three calls sit inside the loop, so they run once per role equipment with
                // the same response values. The tab index is position_type minus one while
                // gildData is indexed by position_type itself: position 3 refreshes tab 2 and
                // writes gildData[3].
                EquipmentFrame.Instance.RefreshGildTab((int)msgData.position_type - 1, msgData.new_level);
                App.game.localUserData.gildData[(int)msgData.position_type] = msgData.new_level;
            }

            // A changed halo id means the new gild level switched the player's halo. The old
            // shadow is hidden, and a new effect is created and parented to the player. It sits
            // 0.2 up, turned 180 degrees around Y, and is scaled to 0.8.
            if (lastHaloId!=PlayerObject.CurSelfHaloId())
            {

                ObjectContainer.GetPlayerObject(App.game.localUserData.UserID).SetShadowActive(false);
                ObjectContainer.GetPlayerObject(App.game.localUserData.UserID).shadowObject = App.game.sceneMgr.effectManager.CreateEffect(PlayerObject.CurSelfHaloId(), Vector3.zero, ObjectContainer.GetPlayerObject(App.game.localUserData.UserID), true);
                ObjectContainer.GetPlayerObject(App.game.localUserData.UserID).shadowObject.gameObject.transform.parent = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID).GameObjectTransform;
                ObjectContainer.GetPlayerObject(App.game.localUserData.UserID).shadowObject.gameObject.transform.localPosition = new Vector3(0f, 0.2f, 0.0f);
                ObjectContainer.GetPlayerObject(App.game.localUserData.UserID).shadowObject.gameObject.transform.localEulerAngles = new Vector3(0f,180f,0f);
                ObjectContainer.GetPlayerObject(App.game.localUserData.UserID).shadowObject.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
        }

        #endregion

        #region 装备熔炼部分
        /// <summary>
        /// For each role equipment it copies level and exp from the first summary entry at the same
        /// position, and break stops at that entry. It then marks the info as loaded and calls
        /// ShowDevour, which writes into EquipmentDevour.Instance.
        /// </summary>
        public void AddDevourInfoInRoleEquipInfoList(equip.RefineSummaryResponse msgData)
        {
            for (int i = 0; i < roleEquipInfoList.Count; i++)
            {
                for (int j = 0; j < msgData.list.Count; j++)
                {
                    if (s_item_info.GetDataById(roleEquipInfoList[i].itemId).smalltype == (int)msgData.list[j].position_type)
                    {
                        roleEquipInfoList[i].devourLv = (int)msgData.list[j].level;
                        roleEquipInfoList[i].devourExp = (int)msgData.list[j].exp;
                        break;
                    }
                }
            }
            hadDevourInfo = true;
            ShowDevour();
        }

        //界面显示部分
        //Tag选择器部分
        private void InitDevourTag()
        {
            EquipmentDevour.Instance.InitTag(GetEquipDevourTagUIInfoList());
        }
        /// <summary>
        /// Builds one tag per role equipment in list order, so tag index equals roleEquipInfoList
        /// index, which is the value later stored in devourCurTag.
        /// </summary>
        private List<EquipmentDevourUIInfo.Tag> GetEquipDevourTagUIInfoList()
        {
            List<EquipmentDevourUIInfo.Tag> tagList = new List<EquipmentDevourUIInfo.Tag>();
            for (int i = 0; i < roleEquipInfoList.Count; i++)
            {
                EquipmentDevourUIInfo.Tag tag = new EquipmentDevourUIInfo.Tag();
                s_item_info.s_item_info_data item = s_item_info.GetDataById(roleEquipInfoList[i].itemId);
                tag.itemIcon = CommonTools.GetEquipPositionIcon(item.bigtype, item.smalltype);
                tag.itemBg = CommonTools.GetPackageQualityBg(0, 5);
                tag.itemName = CommonTools.GetEquipPositionName(item.bigtype, item.smalltype);
                tag.strengthLv = roleEquipInfoList[i].powerLv;
                // The tag shows the icons of the equipment's current refine level, taken from the
                // refine table row for that career, position and level.
                tag.devourNameList = GetEquipPositionDevourIcon(App.game.localUserData.Career, item.smalltype, roleEquipInfoList[i].devourLv);
                tagList.Add(tag);
            }
            return tagList;
        }
        //主界面显示状态
        public void ShowDevour()
        {

            // The info transform's scale is set to one, the same scale toggle used for tip icons
            // elsewhere. Materials are built before ShowDevourSelectEquip runs, because that
            // method walks resItemList to reset selections.
            EquipmentDevour.Instance.InfoTran.localScale = Vector3.one;
            InitDevourTag();

            ShowDevourResItem();
            // Always opens on the first tag, so roleEquipInfoList must not be empty here.
            ShowDevourSelectEquip(0);
        }
        /// <summary>
        /// Holds the selection state behind the material UI. Entry i here matches UI entry i, and
        /// the index passed to DevourSelectResItem refers to both.
        /// </summary>
        List<EquipDevourResItemInfo> resItemList = new List<EquipDevourResItemInfo>();//材料查询列表
        //材料显示状态
        private void ShowDevourResItem()
        {
            EquipmentDevour.Instance.InitResItem(GetDevourResItemList());
            // The init-end event is sent only after the UI material list has been handed over.
            App.game.guiMgr.sendEvnet("Equipment_ResItemInitEnd", string.Empty);
        }
        //Tab选择器部分
        private List<EquipmentDevourUIInfo.ResItem> GetDevourResItemList()
        {
            // This local list shadows the field of the same name; the two are built and reordered
            // in lockstep so each index refers to the same bag item in both.
            List<EquipmentDevourUIInfo.ResItem> resItemList = new List<EquipmentDevourUIInfo.ResItem>();
            this.resItemList.Clear();
            // j caches the bag count once. SortItem runs before each index read, so items are
            // taken in the bag's sorted order.
            for (int i = 0, j = BagMgr.Instance.GetItemsCount(); i < j; i++)
            {
                BagMgr.Instance.SortItem();
                BagInfo bagInfo = BagMgr.Instance.GetItemByIndex(i);
                // Only bag items that give refine experience become materials; each starts with
                // nothing selected.
                if (bagInfo.devourExp > 0)
                {
                    EquipDevourResItemInfo item = new EquipDevourResItemInfo();
                    item.itemId = bagInfo.itemId;
                    item.numb = bagInfo.itemNum;
                    item.selectNumb = 0;
                    this.resItemList.Add(item);

                    EquipmentDevourUIInfo.ResItem resItem = new EquipmentDevourUIInfo.ResItem();
                    resItem.itemIcon = s_item_info.GetDataById(bagInfo.itemId).icon;
                    resItem.itemBg = CommonTools.GetPackageQualityBg(bagInfo.itemId, 5);
                    // The count text starts as "available/total"; before any selection both
                    // numbers are the item count, for example "4/4".
                    resItem.numb = bagInfo.itemNum.ToString() + "/" + bagInfo.itemNum.ToString();
                    resItem.isFragment = CommonTools.ItemIsFragment(bagInfo.itemId);
                    resItem.isUp = ItemIsBetterAtMyEquipByItemid(item.itemId);
                    resItemList.Add(resItem);
                }
            }
            //数据排序
            for (int i = 0, j = resItemList.Count; i < j; i++)
            {
                // Items flagged isUp move to the end of both lists. i-- re-examines the element
                // that slid into slot i, and j-- keeps moved items from being visited again.
                // Example: [A up, B, C up] becomes [B, A, C], with non-up items first and up items
                // after, each group in its original order.
                if (resItemList[i].isUp)
                {
                    EquipmentDevourUIInfo.ResItem tmp1 = resItemList[i];
                    EquipDevourResItemInfo tmp2 = this.resItemList[i];
                    resItemList.RemoveAt(i);
                    resItemList.Add(tmp1);
                    this.resItemList.RemoveAt(i);
                    this.resItemList.Add(tmp2);
                    i--;
                    j--;
                }
            }
            // The UI list is cut to 72 from the end, which drops flagged items first. The field
            // list is not trimmed and can stay longer.
            while (resItemList.Count > 72)
            {
                resItemList.RemoveAt(resItemList.Count - 1);
            }
            return resItemList;
        }
        /// <summary>
        /// Experience from materials selected but not yet sent; cleared on tag switch and at the
        /// end of RefineUpdate.
        /// </summary>
        private int devourAddExp = 0;
        /// <summary>
        /// Index into roleEquipInfoList of the equipment currently shown in the refine view.
        /// </summary>
        private int devourCurTag = 0;
        public void ShowDevourSelectEquip(int id)//Tag切换时显示的装备信息
        {
            // Switching tags drops every pending selection: counts return to zero and each
            // selected item's text goes back to "n/n" in unselected state.
            devourCurTag = id;
            devourAddExp = 0;
            //更新材料显示状态
            for (int i = 0; i < resItemList.Count; i++)
            {
                if (resItemList[i].selectNumb > 0)
                {
                    resItemList[i].selectNumb = 0;
                    string numText = resItemList[i].numb.ToString() + "/" + resItemList[i].numb.ToString();
                    EquipmentDevour.Instance.SetResItemState(i, numText, false);
                }
            }

            //更新控件信息
            EquipInfo info = roleEquipInfoList[id];
            s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);

            string itemIcon = CommonTools.GetEquipPositionIcon(item.bigtype, item.smalltype);
            string itemBg = CommonTools.GetPackageQualityBg(0, 5);
            string itemName = CommonTools.GetEquipPositionName(item.bigtype, item.smalltype);

            bool islvMax = false;
            // The refine row's exp for the current level is the bar maximum. Example: devourExp
            // 150 against 200 gives a bar of 0.75 and the text "150/200".
            int levelMaxExp = GetEquipRefineData(App.game.localUserData.Career, item.smalltype, info.devourLv).exp;
            if (levelMaxExp == 0)//当前装备等级最大
            {
                islvMax = true;
            }



            List<string> curDevour = new List<string>();
            List<string> nextDevour = new List<string>();
            float barValue = 0.0f;
            // At max level the icon lists stay empty and the bar stays 0, while the text still
            // shows "exp/0".
            if (!islvMax)
            {
                curDevour = GetEquipPositionDevourIcon(App.game.localUserData.Career, item.smalltype, info.devourLv);
                nextDevour = GetEquipPositionDevourIcon(App.game.localUserData.Career, item.smalltype, info.devourLv + 1);
                // The float cast avoids integer division. The value is clamped to 1 because stored
                // exp can exceed the level maximum.
                barValue = (float)info.devourExp / levelMaxExp;
                if (barValue > 1)
                {
                    barValue = 1;
                }
            }
            string barStr = info.devourExp.ToString() + "/" + levelMaxExp.ToString();
            EquipmentDevour.Instance.ShowSelectInfo(itemIcon, itemBg, curDevour, nextDevour, barValue, barStr, islvMax, itemName, id);

            // Passes the position's smalltype and current refine level so the attribute list marks
            // rows up to that level as active.
            EquipmentDevour.Instance.InitAddAtt(GetDevourAttributeList(item.smalltype, info.devourLv));
        }
        /// <summary>
        /// True only when the item would out-fight what the player wears in the same slot. Items
        /// whose bigtype is neither 1 nor 3 return false. For bigtype 3 the comparison uses the
        /// queenid item of the first compound row whose first frontid part equals this id.
        /// </summary>
        private bool ItemIsBetterAtMyEquipByItemid(int id)
        {
            s_item_info.s_item_info_data item = s_item_info.GetDataById(id);
            if (item.bigtype != 1 && item.bigtype != 3)
            {
                return false;
            }
            if (item.bigtype == 3)//药水
            {
                int qqid = 0;
                // Compound ids 1..count are scanned in order. If no row matches, qqid stays 0 and
                // item id 0 is looked up.
                for (int i = 1; i <= s_compound_info.GetDataCount(); i++)
                {
                    if (int.Parse(s_compound_info.GetDataById(i).frontid.Split(',')[0]) == id)
                    {
                        qqid = s_compound_info.GetDataById(i).queenid;
                        break;
                    }
                }
                item = s_item_info.GetDataById(qqid);
            }
            // smalltype 1 to 6 selects the worn weapon, ring, head, chest, shoes or necklace id.
            // Any other smalltype keeps 0, and item 0 is compared.
            int curEquiId = 0;
            if (item.smalltype == 1)
            {
                curEquiId = App.game.localUserData.weapon;
            }
            if (item.smalltype == 2)
            {
                curEquiId = App.game.localUserData.ring;
            }
            if (item.smalltype == 3)
            {
                curEquiId = App.game.localUserData.head;
            }
            if (item.smalltype == 4)
            {
                curEquiId = App.game.localUserData.chest;
            }
            if (item.smalltype == 5)
            {
                curEquiId = App.game.localUserData.shoes;
            }
            if (item.smalltype == 6)
            {
                curEquiId = App.game.localUserData.necklace;
            }
            s_item_info.s_item_info_data oldItem = s_item_info.GetDataById(curEquiId);
            // Strictly greater fighting is required; an equal value counts as not better.
            if (oldItem.fighting < item.fighting)
            {
                return true;
            }
            return false;
        }
        //数据获取方法
        private List<string> GetEquipPositionDevourIcon(int career, int type, int lv)
        {
            // Splits the refine row's comma-separated icon field into a list; "a,b" yields
            // ["a","b"].
            List<string> iconList = new List<string>();
            string str = GetEquipRefineData(career, type, lv).icon;
            for (int i = 0; i < str.Split(',').Length; i++)
            {
                iconList.Add(str.Split(',')[i]);
            }
            return iconList;
        }
        /// <summary>
        /// Returns the first refine row matching career, position and level. Indexing [0] throws
        /// when no row matches, so a row must exist for each level looked up, including devourLv +
        /// 1 below max.
        /// </summary>
        private s_equip_refine_info.s_equip_refine_info_data GetEquipRefineData(int career, int type, int lv)
        {
            return s_equip_refine_info.GetDataByQuery(new string[] { "requireCareer", "type", "level" },
                new string[] { "==", "==", "==" }, new string[] { career.ToString(), type.ToString(), lv.ToString() })[0];
        }
        /// <summary>
        /// Reads all refine rows for the career and position and skips index 0, treating the row at
        /// index i as level i. Rows up to the current level are active. Locked rows are added until
        /// five have been counted, and the check at the loop top then stops. Example: level 2 with
        /// 10 rows gives rows 1 to 2 active, rows 3 to 7 locked, and a stop at row 8, for 7
        /// entries.
        /// </summary>
        private List<EquipmentDevourUIInfo.Attribute> GetDevourAttributeList(int posId, int level)
        {
            List<EquipmentDevourUIInfo.Attribute> attList = new List<EquipmentDevourUIInfo.Attribute>();
            List<s_equip_refine_info.s_equip_refine_info_data> list = s_equip_refine_info.GetDataByQuery(new string[] { "requireCareer", "type" },
                new string[] { "==", "==" }, new string[] { App.game.localUserData.Career.ToString(), posId.ToString() });
            int maxActive = 5;
            for (int i = 1; i < list.Count; i++)
            {
                if (maxActive <= 0)
                {
                    break;
                }
                EquipmentDevourUIInfo.Attribute att = new EquipmentDevourUIInfo.Attribute();
                att.icon = list[i].icon.Split(',')[0];
                att.numb = list[i].icon_number;
                if (i <= level)
                {
                    att.isActive = true;
                }
                else
                {
                    att.isActive = false;
                    maxActive--;
                }
                // Both texts use bracketed hex color tags closed by "[-]". Active text colors only
                // the value; inactive text wraps the whole name and value.
                att.actValue = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(list[i].properties).name) + "[93db70]+" + list[i].value.ToString() + "[-]";
                att.unActValue = "[c0c0c0]" + App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(list[i].properties).name) + "+" + list[i].value.ToString() + "[-]";
                attList.Add(att);
            }
            return attList;
        }
        //功能实现
        public void DevourSelectResItem(int id, bool add)
        {
            // Adding is refused when every unit of the material is already selected, at max level,
            // or once pending plus stored exp has reached the level maximum. Because the check
            // comes before the addition, the last unit may overshoot: exp 180, maximum 200 and an
            // item worth 50 is accepted at 230. Removing is refused when nothing is selected.
            EquipInfo info = roleEquipInfoList[devourCurTag];
            s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);


            int levelMaxExp = GetEquipRefineData(App.game.localUserData.Career, item.smalltype, info.devourLv).exp;
            // Holds the experience of this single click on the add path and stays 0 on removal; it
            // is passed to SetBaseBarChange as the last argument.
            int tempValueForOldGonggao = 0;
            if (add)
            {
                if (resItemList[id].selectNumb >= resItemList[id].numb)
                {
                    return;
                }
                if (levelMaxExp == 0)//当前装备等级最大
                {
                    ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700575));
                    return;
                }
                if (roleEquipInfoList[devourCurTag].devourExp + devourAddExp >= levelMaxExp)
                {
                    ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700574));
                    return;
                }
                devourAddExp += s_item_info.GetDataById(resItemList[id].itemId).upgradeexp;
                tempValueForOldGonggao = s_item_info.GetDataById(resItemList[id].itemId).upgradeexp;
                resItemList[id].selectNumb++;
            }
            else
            {
                if (resItemList[id].selectNumb <= 0)
                {
                    return;
                }
                devourAddExp -= s_item_info.GetDataById(resItemList[id].itemId).upgradeexp;
                resItemList[id].selectNumb--;
            }
            // The bar shows stored plus pending exp, clamped to 1, with the same "value/maximum"
            // text as ShowDevourSelectEquip.
            float barValue = (float)(roleEquipInfoList[devourCurTag].devourExp + devourAddExp) / levelMaxExp;
            if (barValue > 1)
            {
                barValue = 1;
            }
            string barStr = (roleEquipInfoList[devourCurTag].devourExp + devourAddExp).ToString() + "/" + levelMaxExp.ToString();
            // Gold cost is pending exp times the configured multiplier, truncated to int: 50
            // pending with a multiplier of 1.5 gives 75. float.Parse throws if the config value is
            // not a number.
            EquipmentDevour.Instance.SetBaseBarChange(barValue, (int)(devourAddExp * float.Parse(SysDef.GetConfig("equip_item_upgrade_gold"))), barStr, tempValueForOldGonggao);
            // Shows units still unselected against the total, for example "3/4" after one pick,
            // and flags the item as selected while its count is above zero.
            EquipmentDevour.Instance.SetResItemState(id, (resItemList[id].numb - resItemList[id].selectNumb).ToString() + "/" + resItemList[id].numb.ToString(), resItemList[id].selectNumb > 0);
        }

        public void ClickDevourButton()
        {
            // Returns without sending only when nothing is pending and stored exp is below the
            // level maximum. When exp already reaches the maximum, the request is sent even with
            // an empty material list.
            EquipInfo info = roleEquipInfoList[devourCurTag];
            s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);

            int levelMaxExp = GetEquipRefineData(App.game.localUserData.Career, item.smalltype, info.devourLv).exp;
            if (devourAddExp <= 0 && info.devourExp < levelMaxExp)
            {
                return;
            }
            //1 网络请求装备熔炼
            int positionType = s_item_info.GetDataById(roleEquipInfoList[devourCurTag].itemId).smalltype;
            // Each material with a positive selection becomes one entry carrying its item id and
            // selected count.
            List<equip.Refine.ItemInfo> itemList = new List<equip.Refine.ItemInfo>();
            for (int i = 0; i < resItemList.Count; i++)
            {
                if (resItemList[i].selectNumb > 0)
                {
                    equip.Refine.ItemInfo newItemInfo = new equip.Refine.ItemInfo();
                    newItemInfo.item_id = resItemList[i].itemId;
                    newItemInfo.item_number = resItemList[i].selectNumb;
                    itemList.Add(newItemInfo);
                }

            }
            MsgEquipment.SendRefine(positionType, itemList);

        }
        /// <summary>
        /// Applies server exp and level to the current tag. Materials are rebuilt first, which
        /// resets every selection. On a level-up it refreshes the tag icons, stores the values,
        /// redraws the view and shows a tip with the new level's property and value. Otherwise it
        /// stores the values, moves the bar and shows a tip with the gained pending exp.
        /// devourAddExp is cleared last.
        /// </summary>
        public void RefineUpdate(int exp, int level)
        {
            //0 更新材料
            EquipInfo info = roleEquipInfoList[devourCurTag];
            s_item_info.s_item_info_data item = s_item_info.GetDataById(info.itemId);
            ShowDevourResItem();
            //1 更新装备熔炼界面

            //1.1 检测是否升级
            if (roleEquipInfoList[devourCurTag].devourLv < level)//升级
            {
                List<string> curDevour = new List<string>();
                string str = GetEquipRefineData(App.game.localUserData.Career, item.smalltype, level).icon;
                for (int i = 0; i < str.Split(',').Length; i++)
                {
                    curDevour.Add(str.Split(',')[i]);
                }
                EquipmentDevour.Instance.UpdateTagState(devourCurTag, curDevour);
                // Level and exp are stored before ShowDevourSelectEquip so the redrawn view reads
                // the new level. That call also clears devourAddExp.
                roleEquipInfoList[devourCurTag].devourLv = level;
                roleEquipInfoList[devourCurTag].devourExp = exp;

                ShowDevourSelectEquip(devourCurTag);

                String perText = App.game.multiLangMgr.GetText(s_common_properties_info.GetDataById(GetEquipRefineData(App.game.localUserData.Career, item.smalltype, level).properties).name);
                int valueText = GetEquipRefineData(App.game.localUserData.Career, item.smalltype, level).value;
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700602, perText + "+" + valueText.ToString()));
            }
            else//未升级
            {
                //1 更新界面

                roleEquipInfoList[devourCurTag].devourLv = level;
                roleEquipInfoList[devourCurTag].devourExp = exp;



                // info refers to the same entry just updated, so this reads the maximum for the
                // level stored above.
                int levelMaxExp = GetEquipRefineData(App.game.localUserData.Career, item.smalltype, info.devourLv).exp;

                float barValue = (float)roleEquipInfoList[devourCurTag].devourExp / levelMaxExp;
                if (barValue > 1)
                {
                    barValue = 1;
                }
                string barStr = roleEquipInfoList[devourCurTag].devourExp.ToString() + "/" + levelMaxExp.ToString();
                EquipmentDevour.Instance.SetBaseBarChangeOver(barValue, barStr);
                // The tip reads devourAddExp before it is zeroed at the end of the method, so this
                // order must stay.
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(700602, App.game.multiLangMgr.GetText(700603) + "+" + devourAddExp.ToString()));
            }
            devourAddExp = 0;
        }
        #endregion

        #region 装备强化 提示图标部分

        /// <summary>
        /// Strengthen records keyed by equipment position (the item's smalltype). Being static, the
        /// dictionary survives DestoryEquipMgr and is shared by the static and instance methods
        /// below.
        /// </summary>
        public static Dictionary<int, EquipStrength> roleEquipStrengthDic = new Dictionary<int, EquipStrength>();
        /// <summary>
        /// Hooks two handlers into guiMgr: one for GUI events and one for frame-close
        /// notifications.
        /// </summary>
        public static void RegisterGUIEvent()
        {
            App.game.guiMgr.RegisterReceiver(CreateEquipMainIcon);
            App.game.guiMgr.RegisterCloseFrameListener(CloseAnyOneFrame);
        }

        #region 主菜单图标callback
        static void CreateEquipMainIcon(string eventName, string message)
        {

            // Only the event "MainCityFunc_NewIcon" with message "equip" triggers a recheck of the
            // strengthen menu count.
            if (eventName.CompareTo("MainCityFunc_NewIcon") == 0)
            {
                if (message.CompareTo("equip") == 0)
                {
                    HaveCanStrengthEquip();
                }
            }

        }
        #endregion
        #region 装备强化
        /// <summary>
        /// For each equipment in the response it reuses the record at that position or adds a new
        /// one. It sets the strengthen level, then reads costs from the strengthen row for level +
        /// 1 with the item's bigtype and position. Indexing [0] throws when no such row exists.
        /// </summary>
        public static void InitRoleEquipStrength(equip.FindRoleEquipResponse dataMsg)
        {
            for (int i = 0; i < dataMsg.list.Count; i++)
            {
                EquipStrength tempStrength = new EquipStrength();
                int pos = s_item_info.GetDataById((int)dataMsg.list[i].item_id).smalltype;
                if (roleEquipStrengthDic.ContainsKey(pos))
                {
                    tempStrength = roleEquipStrengthDic[pos];
                }
                else
                {
                    roleEquipStrengthDic.Add(pos, tempStrength);
                }
                tempStrength.postion = pos;
                tempStrength.level = ((int)dataMsg.list[i].power_lv);
                s_equip_strengthen_info.s_equip_strengthen_info_data tempInfo = s_equip_strengthen_info.GetDataByQuery(new string[] { "level", "bigType", "smallType" },
                 new string[] { "==", "==", "==" }, new string[] { (tempStrength.level + 1).ToString(), s_item_info.GetDataById((int)dataMsg.list[i].item_id).bigtype.ToString(), tempStrength.postion.ToString() })[0];
                tempStrength.costGold = tempInfo.gold;
                tempStrength.costItemId = tempInfo.item;
                tempStrength.costItemNum = tempInfo.itemquantity;
                tempStrength.canStrength = roleEquipCanStrength(tempStrength);
            }
        }
        /// <summary>
        /// The record for the item's position must already exist, or the dictionary indexer throws.
        /// The cost query uses bigType "1" instead of the item's own bigtype. All records are
        /// re-evaluated and then the UI tips are redrawn.
        /// </summary>
        public void ChangeRoleEquipStrengthLevelByItemId(int id, int level)
        {
            int pos = s_item_info.GetDataById(id).smalltype;
            roleEquipStrengthDic[pos].level = level;
            s_equip_strengthen_info.s_equip_strengthen_info_data tempInfo = s_equip_strengthen_info.GetDataByQuery(new string[] { "level", "bigType", "smallType" },
                 new string[] { "==", "==", "==" }, new string[] { (level + 1).ToString(), "1", pos.ToString() })[0];
            roleEquipStrengthDic[pos].costGold = tempInfo.gold;
            roleEquipStrengthDic[pos].costItemId = tempInfo.item;
            roleEquipStrengthDic[pos].costItemNum = tempInfo.itemquantity;

            UpdateRoleEquipStrength();
            UpdateEquipStrengthTag();
        }
        /// <summary>
        /// 判断是否有可强化装备，有就创建强化图标
        /// </summary>
        private void UpdateRoleEquipStrength()
        {
            // Recomputes canStrength for every record, so later UI reads see current coin, bag
            // counts and level.
            foreach (EquipStrength tempStrength in roleEquipStrengthDic.Values)
            {
                tempStrength.canStrength = roleEquipCanStrength(tempStrength);
            }
        }
        /// <summary>
        /// Recomputes records only up to the first one that can strengthen; break leaves the rest
        /// holding their previous flags. Sets the "equip" menu count to 1 or 0.
        /// </summary>
        public static bool HaveCanStrengthEquip()
        {
            bool isHave = false;
            foreach (EquipStrength tempStrength in roleEquipStrengthDic.Values)
            {
                tempStrength.canStrength = roleEquipCanStrength(tempStrength);
                if (tempStrength.canStrength)
                {
                    isHave = true;
                    break;
                }
            }
            App.game.localUserData.menuMgr.SetMenuInfoNum("equip", isHave ? 1 : 0);
            return isHave;
        }

        /// <summary>
        /// All three checks must pass: player level strictly above the equipment's strengthen
        /// level, enough Coin for costGold, and enough bag items for costItemNum. Example: player
        /// level 30 with strengthen level 30 returns false.
        /// </summary>
        private static bool roleEquipCanStrength(EquipStrength item)
        {
            if (App.game.localUserData.Level <= item.level)
            {
                return false;
            }
            if (App.game.localUserData.Coin < item.costGold)
            {
                return false;
            }
            if (BagMgr.Instance.GetItemNumById(item.costItemId) < item.costItemNum)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// After any frame closes the menu count is rechecked, but only while
        /// MainCityFuncFrame.Instance exists.
        /// </summary>
        static void CloseAnyOneFrame(string frameId)
        {
            if (MainCityFuncFrame.Instance != null)
            {
                HaveCanStrengthEquip();
            }
        }
        /// <summary>
        /// Slot i in EquipmentItemsList is paired with roleEquipInfoList[i]. Every listed position
        /// needs a strengthen record, or the dictionary indexer throws. Scale one or zero toggles
        /// the tip.
        /// </summary>
        public void UpdateEquipStrengthTag()
        {
            for (int i = 0; i < roleEquipInfoList.Count; i++)
            {
                int pos = s_item_info.GetDataById(roleEquipInfoList[i].itemId).smalltype;
                if (roleEquipStrengthDic[pos].canStrength)
                {
                    EquipmentItems.Instance.EquipmentItemsList[i].tipTra.localScale = Vector3.one;
                }
                else
                {
                    EquipmentItems.Instance.EquipmentItemsList[i].tipTra.localScale = Vector3.zero;
                }
            }
            UpdateEquipStrengthButton();
        }
        public void UpdateEquipStrengthButton()
        {

            // The frame's MCurClickIndex is used as an index into roleEquipInfoList to pick the
            // equipment whose button tip is set.
            int pos = s_item_info.GetDataById(roleEquipInfoList[EquipmentFrame.Instance.MCurClickIndex].itemId).smalltype;
            if (roleEquipStrengthDic[pos].canStrength)
            {
                Equipment.Instance.strength.tipTra.localScale = Vector3.one;
            }
            else
            {
                Equipment.Instance.strength.tipTra.localScale = Vector3.zero;
            }

        }



        #endregion

        #region 装备宝石嵌入 提示图标部分

        public void UpdateRoleEquipJewelStrengthState()
        {
            // Clear comes before Fill because Fill only appends; without it gem counts would be
            // doubled on each call.
            ClearDiamonds();
            FillDiamondsEquipInfo();
            for (int i = 0; i < roleEquipInfoList.Count; i++)
            {
                roleEquipInfoList[i].jewelStrength = roleEquipJewelCanStrength(roleEquipInfoList[i]);

                // Tip i goes to EquipJewelItemsList[i], so that list must follow roleEquipInfoList
                // order and be at least as long.
                EquipJewelItem tempItem = EquipJewelItems.Instance.EquipJewelItemsList[i];
                tempItem.SetTip(roleEquipInfoList[i].jewelStrength);
            }
        }
        /// <summary>
        /// Checks each socket j listed in the item's comma-separated GemstoneType. Only gem groups
        /// of compound type 2 are considered, and only gems whose smalltype equals the socket's
        /// type. The socket must be open: its gem-table row (type j+1) has an open_level above 0
        /// and at most the player level. An empty open socket with a fitting owned gem returns
        /// true. A filled socket returns true when an owned gem has higher fighting, or under the
        /// check on the inserted jewel described below.
        /// </summary>
        private bool roleEquipJewelCanStrength(EquipInfo equip)
        {
            s_item_info.s_item_info_data equipItemInfo = s_item_info.GetDataById(equip.itemId);

            // Sockets are numbered from 0 here but queried from 1 in the gem table. GemstoneType
            // "1,2" gives socket 0 of type 1, queried as "1", and socket 1 of type 2, queried as
            // "2".
            for (int j = 0; j < equipItemInfo.GemstoneType.Split(',').Length; j++)
            {
                int type = int.Parse(equipItemInfo.GemstoneType.Split(',')[j]);
                bool haveJewel = false;
                int jewelId = 0;
                for (int k = 0; k < equip.jewelList.Count; k++)
                {
                    // A jewel belongs to socket j when its pos equals j; the first such jewel is
                    // taken.
                    if (equip.jewelList[k].pos == j)
                    {
                        haveJewel = true;
                        jewelId = equip.jewelList[k].itemId;
                        break;
                    }
                }
                if (haveJewel)
                {
                    for (int i = 0; i < diamondsInfoList.Count; i++)
                    {
                        if (diamondsInfoList[i].type == 2)
                        {
                            for (int k = 0; k < diamondsInfoList[i].diamondList.Count; k++)
                            {
                                if (s_item_info.GetDataById(diamondsInfoList[i].diamondList[k].itemId).smalltype == type)
                                {
                                    List<s_equip_baoshi_info.s_equip_baoshi_info_data> tempList = s_equip_baoshi_info.GetDataByQuery(
                                                                                                      new string[] { "type" },
                                                                                                      new string[] { "==" }, new string[] { (j + 1).ToString() });

                                    if (tempList.Count > 0 && tempList[0].open_level > 0 && tempList[0].open_level <= App.game.localUserData.Level)
                                    {

                                        if (s_item_info.GetDataById(diamondsInfoList[i].diamondList[k].itemId).fighting > s_item_info.GetDataById(jewelId).fighting)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            // Without a higher-fighting gem, the socket still
                                            // qualifies when the bag holds at least 3 of the
                                            // inserted jewel and config 30005's number is at most
                                            // the player level.
                                            if (BagMgr.Instance.GetItemNumById(jewelId) >= 3
                                               && int.Parse(s_config_info.GetDataById(30005).number) <= App.game.localUserData.Level)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < diamondsInfoList.Count; i++)
                    {
                        if (diamondsInfoList[i].type == 2)
                        {
                            for (int k = 0; k < diamondsInfoList[i].diamondList.Count; k++)
                            {
                                if (s_item_info.GetDataById(diamondsInfoList[i].diamondList[k].itemId).smalltype == type)
                                {
                                    List<s_equip_baoshi_info.s_equip_baoshi_info_data> tempList = s_equip_baoshi_info.GetDataByQuery(
                                                                                                         new string[] { "type" },
                                                                                                         new string[] { "==" }, new string[] { (j + 1).ToString() });

                                    if (tempList.Count > 0 && tempList[0].open_level > 0 && tempList[0].open_level <= App.game.localUserData.Level)
                                    {
                                        return true;
                                    }

                                }
                            }
                        }
                    }
                }

            }
            // Reached only when no socket met any condition, so the jewel tip is hidden.
            return false;
        }
        #endregion
        #endregion
    }
}
