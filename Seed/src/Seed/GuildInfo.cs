namespace Seed
{
    /// <summary>
    /// A guild as the guild list shows it; already: the player has asked to join it.
    /// </summary>
    class GuildInfo
    {
        public long group_id;
        public int level;
        public int member_number;
        public int member_max;
        public string name;
        public string notice;
        public bool already;
    }
}
