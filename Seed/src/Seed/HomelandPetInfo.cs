namespace Seed
{
    /// <summary>
    /// A pet offered for a home fight or guard: icon and frame names, combat and state (0 free,
    /// 2 occupying, 3 guarding at home, -1 unknown).
    /// </summary>
    class HomelandPetInfo
    {
        public int id;
        public string icon;
        public string quality;
        public int combat;
        public int state;
    }
}
