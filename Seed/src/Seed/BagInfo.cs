namespace Seed
{
    /// <summary>
    /// One entry of the bag: an item and how many are held.
    /// </summary>
    class BagInfo
    {
        public int itemId;
        public int itemNum;
        /// <summary>
        /// The refine exp the item gives when fed to equipment (0: it cannot be fed).
        /// </summary>
        public int devourExp;
        /// <summary>
        /// True for the role's worn equipment shown among the bag items.
        /// </summary>
        public bool usingequip;
        /// <summary>
        /// Against the worn piece of the same slot: 1 better, 2 worse, 0 not comparable.
        /// </summary>
        public int upTag;
    }
}
