namespace Seed
{
    /// <summary>
    /// One banquet of the card screen: its type (card.BanquetsType, also its s_card_draw_info id),
    /// the draws left (num) and whether it is open (bState).
    /// </summary>
    class TreatInfo
    {
        public int type;
        public int num;
        public bool bState;
        public bool bfirst;
    }
}
