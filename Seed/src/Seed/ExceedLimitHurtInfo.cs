namespace Seed
{
    /// <summary>
    /// One player's damage to the exceed-limit boss.
    /// </summary>
    class ExceedLimitHurtInfo
    {
        public long role_id;
        public string role_name = string.Empty;
        public long hurt;
    }
}
