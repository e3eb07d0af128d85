namespace Seed
{
    /// <summary>
    /// Award types of an activity's show items and a boss kill's awards. Goods and equipment are
    /// items of the item table; a treasure (17) names its resource type by its id.
    /// </summary>
    class enum_award
    {
        public const int enum_award_exp = 1;
        public const int enum_award_jinbi = 2;
        public const int enum_award_yinbi = 3;
        public const int enum_award_tongqian = 4;
        public const int enum_award_goods = 5;
        public const int enum_award_jinqi = 6;
        public const int enum_award_taofadian = 7;
        public const int enum_award_petsoul = 8;
        public const int enum_award_zihun = 9;
        public const int enum_award_equip = 13;
        public const int enum_award_treature = 17;
    }
}
