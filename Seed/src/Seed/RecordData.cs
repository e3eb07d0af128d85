namespace Seed
{
    /// <summary>
    /// Running figures of one measured value: lowest, highest, sum and count.
    /// </summary>
    class RecordData
    {
        public float Min = float.PositiveInfinity;
        public float Max = float.NegativeInfinity;
        public float Sum = 0;
        public int Count = 0;

        public float GetAverage()
        {
            return Count == 0 ? 0 : Sum / Count;
        }
    }
}
