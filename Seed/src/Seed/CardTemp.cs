namespace Seed
{
    /// <summary>
    /// A card on the banquet table: its s_card_partner_info id; state 1 marks a card that stays on
    /// the table when the others are taken.
    /// </summary>
    class CardTemp
    {
        public int id;
        public int state;
    }
}
