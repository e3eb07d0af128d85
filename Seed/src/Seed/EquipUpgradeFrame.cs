/*
 * Data for the evolution section: a gem item with its count, and a typed group holding a list of
 * such gems.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Seed
{
    #region 进化
    //宝石类
    public class EquipDiamond
    {
        public int itemId;
        public int Num;
    }

    //宝石列表
    public class EquipDiamonds
    {
        public int type;
        public List<EquipDiamond> diamondList = new List<EquipDiamond>();
    }
    #endregion
}
