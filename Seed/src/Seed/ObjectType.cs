namespace Seed
{
    /// <summary>
    /// What kind of actor a PlayerObject is; ActorData.objectType holds it as an int.
    /// </summary>
    enum ObjectType
    {
        player = 1,
        npc = 2,
        monster = 3,
    }
}
