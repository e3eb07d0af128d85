namespace Seed
{
    /// <summary>
    /// A pet of the exceed-limit challenge: which pet, its quality and the pet and kind it needs.
    /// </summary>
    class ExceedLimitPetInfo
    {
        public int pet_id;
        public int quality;
        public int need_pet;
        public int need_type;
    }
}
