namespace Seed
{
    /// <summary>
    /// The script host; the game ships no scripts, so there is nothing to start.
    /// </summary>
    class LuaMgr
    {
        public void Start()
        {
        }
    }
}
