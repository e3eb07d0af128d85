namespace Seed
{
    /// <summary>
    /// Ids of the activities that other screens point the player to.
    /// </summary>
    class ActivityProvider
    {
        public const int ACTIVITYID_EQUIP = 1;
        public const int ACTIVITYID_WING = 2;
        public const int ACTIVITYID_FASHION = 3;
        /// <summary>The weapon draw (activity type 15).</summary>
        public const int ACTIVITYID_OPENTREASURE = 3;
    }
}
