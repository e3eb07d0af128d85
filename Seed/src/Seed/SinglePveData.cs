namespace Seed
{
    /// <summary>
    /// The single-player stage being played: its map, difficulty (above 1 is hard) and kind (6 to
    /// 8 are the land god and elite stages), and the stars the run has earned so far.
    /// </summary>
    class SinglePveData
    {
        public int map_id;
        public int mapLv;
        public int map_type;
        public int Star;
    }
}
