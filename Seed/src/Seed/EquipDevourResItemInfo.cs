/*
 * One entry of the devour item list: item id and two counts.
 */
namespace Seed
{
    //吞噬物品列表
    public class EquipDevourResItemInfo
    {
        public int itemId;
        public int numb;
        public int selectNumb;
    }
}
