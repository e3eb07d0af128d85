namespace SevenZip
{
    /// <summary>
    /// The ids of the properties a coder takes in SetCoderProperties; no coder of the game sets one.
    /// </summary>
    public enum CoderPropID
    {
    }
}
