namespace Seed
{
    /// <summary>
    /// Pet operations.
    /// </summary>
    class OperatePet
    {
        /// <summary>
        /// Which pet the pet list opens on: All chooses none of them.
        /// </summary>
        public class FindPetType
        {
            public const int All = 0;
        }
    }
}
