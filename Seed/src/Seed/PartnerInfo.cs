namespace Seed
{
    /// <summary>
    /// A partner the role owns: severid is its server id, id its s_card_partner_info card. power is
    /// the card's quality; the temp fields are the values the screens show after the upgrade.
    /// state 1 marks it as material for a level or power up.
    /// </summary>
    class PartnerInfo
    {
        public long severid;
        public int id;
        public int level;
        public int level_exp;
        public int power_exp;
        public bool is_use;
        public int templevel;
        public int level_tempexp;
        public int power_tempexp;
        public int power;
        public int temppower;
        public int type;
        public int levellimit;
        public int quality;
        public int state;
    }
}
