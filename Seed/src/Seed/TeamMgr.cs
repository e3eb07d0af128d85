/*
 * Declares an internal class with no members, so it holds no state and has no behavior.
 */
namespace Seed
{
    internal class TeamMgr
    {
    }
}
