namespace Seed
{
    /// <summary>
    /// Sub-ids of the dungeon invite requests in package 4, clear of the other sub-ids sent there.
    /// </summary>
    enum Protocol_PVE
    {
        CREATE = 73,
        FRIEND = 75,
        ACCEPT = 77,
        START = 79,
        LEAVE = 81
    }
}
