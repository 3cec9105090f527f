// Stand-in for the Unity engine's Random.
namespace UnityEngine
{
    /// <summary>Unity's global random generator, backed by System.Random. Range(int,int) excludes max, Range(float,float)
    /// includes max.</summary>
    public static partial class Random
    {
        static readonly System.Random sRng = new System.Random();
        static readonly object sLock = new object();

        /// Uniform in [0, 1], both ends included (24-bit resolution, so every result is an exact float).
        public static float value { get { lock (sLock) return sRng.Next(0, (1 << 24) + 1) / (float)(1 << 24); } }

        public static float Range(float aMinInclusive, float aMaxInclusive) => aMinInclusive + (aMaxInclusive - aMinInclusive) * value;
        public static int Range(int aMinInclusive, int aMaxExclusive)
        {
            if (aMaxExclusive <= aMinInclusive) return aMinInclusive;
            lock (sLock) return sRng.Next(aMinInclusive, aMaxExclusive);
        }
    }
}
