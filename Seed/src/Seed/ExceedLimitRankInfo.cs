namespace Seed
{
    /// <summary>
    /// One row of the exceed-limit damage ranking.
    /// </summary>
    class ExceedLimitRankInfo
    {
        public int rank;
        public long role_id;
        public string role_name = string.Empty;
        public long hurt;
    }
}
