namespace Seed
{
    /// <summary>
    /// One step of the way from the start to the game: entered once, then asked every frame
    /// whether it is done.
    /// </summary>
    internal class SeedFlow
    {
        public SeedFlow()
        {
        }

        public virtual void EnterFlow()
        {
        }

        public virtual bool WaitFlow()
        {
            return true;
        }
    }
}
