namespace Seed
{
    /// <summary>
    /// The guild fight's waiting screen ("GuildOnlinePerpare").
    /// </summary>
    class GuildOnlinePerpareFrame : GUIFrame
    {
    }
}
