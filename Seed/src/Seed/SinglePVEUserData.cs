namespace Seed
{
    /// <summary>
    /// The player's single-player dungeon progress as the server reports it.
    /// </summary>
    class SinglePVEUserData
    {
        /// <summary>
        /// Sweeps left today that cost nothing.
        /// </summary>
        public int sweep_freetimes;
    }
}
