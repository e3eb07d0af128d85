namespace Seed
{
    /// <summary>
    /// Whether the resource manager may keep objects given back to it for use again; some scenes
    /// switch it off.
    /// </summary>
    class ResPoolMgr
    {
        public bool Enable = true;
    }
}
