// Stand-in for the Unity engine (UnityEngine): Random, a seeded System.Random, so a run repeats
// exactly (Engine.Reset seeds it with 0).
namespace UnityEngine
{
    public static class Random
    {
        static int seedValue;
        static System.Random rng = new System.Random(0);

        public static int seed
        {
            get { return seedValue; }
            set { seedValue = value; rng = new System.Random(value); }
        }
        /// <summary>min inclusive, max exclusive; min when the range is empty.</summary>
        public static int Range(int min, int max) { return max > min ? rng.Next(min, max) : min; }
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }
}
