namespace Seed
{
    /// <summary>
    /// How a bounty fight was left, passed on to CommonTools.ReturnToVillage.
    /// </summary>
    class wanted_type
    {
        public const int WANTED_TYPE_PVP_SINGLE = 2;
    }
}
