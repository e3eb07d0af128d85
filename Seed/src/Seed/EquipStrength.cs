/*
 * Plain data for one strengthening entry: position, level, whether strengthening is possible, and
 * gold and item cost.
 */
namespace Seed
{
    //装备强化类数据
    public class EquipStrength
    {
        public int postion;
        public int level;
        public bool canStrength;
        public int costGold;
        public int costItemId;
        public int costItemNum = 0;
    }
}
