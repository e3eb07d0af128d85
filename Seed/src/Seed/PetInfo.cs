namespace Seed
{
    /// <summary>
    /// A fighting pet of an actor: its hit points now and at most.
    /// </summary>
    public class PetInfo
    {
        public int PetHp;
        public int PetHpMax;
    }
}
