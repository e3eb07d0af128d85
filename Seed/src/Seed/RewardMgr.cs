namespace Seed
{
    /// <summary>
    /// Reward and price kinds as the server numbers them (3, diamonds, is the one the shop reports
    /// to the platform statistics; 5, items, reads the item table).
    /// </summary>
    class RewardMgr
    {
        public enum TYPE
        {
            MONEY = 2,
            BLUEDIAMOND = 3,
            ITEM = 5,
            VIGOR = 6,
            KILLSTAIN = 7,
            PETSOUL = 8,
            ENHANCESTONE = 9,
            MONEYSTONE = 10,
            POWER = 11,
            OMNIFRAGMENT = 12,
        }
    }
}
