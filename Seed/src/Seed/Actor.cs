namespace Seed
{
    /// <summary>
    /// One side of a hit: the attacker, or one of those it hit (HurtInfo).
    /// </summary>
    public class Actor
    {
    }
}
