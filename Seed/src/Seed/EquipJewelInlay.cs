/*
 * Plain data for one gem inlay: slot position and gem item id.
 */
namespace Seed
{
    //宝石镶嵌数据类
    public class EquipJewelInlay
    {
        public int pos;
        public int itemId;
    }
}
