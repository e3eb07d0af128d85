/// <summary>
/// A chapter's state on the dungeon title list, in the order CounterpartEnterFrame counts them:
/// level too low, not cleared, cleared with its reward unclaimed, reward claimed.
/// </summary>
public enum CounterpartState
{
    Lock,
    Fight,
    Reward,
    Over
}
