namespace Seed
{
    /// <summary>
    /// A timed effect on an actor: which effect, for how long (thousandths of a second) and the
    /// instance shown for it.
    /// </summary>
    class BuffEffect
    {
        public int effectId;
        public float durationTime;
        public int instanceEffectId;
    }
}
