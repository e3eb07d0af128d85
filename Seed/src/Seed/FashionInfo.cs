namespace Seed
{
    /// <summary>
    /// One costume: state 0 not owned, 1 owned, 2 worn; type 1 the weapon slot, 2 the chest slot
    /// (the item's small type); uistate 1 while it is being tried on.
    /// </summary>
    class FashionInfo
    {
        public int fashionid;
        public int level;
        public int state;
        public int type;
        public int uistate;
    }
}
