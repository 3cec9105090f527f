namespace UnityEngine
{
    /// <summary>Unity's global random generator, backed by System.Random. Range(int,int) excludes max, Range(float,float)
    /// and value include max. InitState(seed) makes the sequence reproducible.</summary>
    public static partial class Random
    {
        static System.Random s_Rng = new System.Random();
        static readonly object s_Lock = new object();

        public static void InitState(int seed) { lock (s_Lock) s_Rng = new System.Random(seed); }

        /// Uniform in [0, 1], both ends included (24-bit resolution, so every result is an exact float).
        public static float value { get { lock (s_Lock) return s_Rng.Next(0, (1 << 24) + 1) / (float)(1 << 24); } }

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * value;
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (maxExclusive <= minInclusive) return minInclusive;
            lock (s_Lock) return s_Rng.Next(minInclusive, maxExclusive);
        }

        public static Vector2 insideUnitCircle
        {
            get { float ang = value * 2f * Mathf.PI, rad = Mathf.Sqrt(value); return new Vector2(Mathf.Cos(ang) * rad, Mathf.Sin(ang) * rad); }
        }
        public static Vector3 onUnitSphere
        {
            get { float zz = Range(-1f, 1f), ang = value * 2f * Mathf.PI, rr = Mathf.Sqrt(1f - zz * zz); return new Vector3(Mathf.Cos(ang) * rr, Mathf.Sin(ang) * rr, zz); }
        }
        public static Vector3 insideUnitSphere => onUnitSphere * Mathf.Pow(value, 1f / 3f);
        public static Quaternion rotation
        {
            get
            {   // uniform random rotation (Shoemake)
                float u1 = value, u2 = value * 2f * Mathf.PI, u3 = value * 2f * Mathf.PI;
                float s1 = Mathf.Sqrt(1f - u1), s2 = Mathf.Sqrt(u1);
                return new Quaternion(s1 * Mathf.Sin(u2), s1 * Mathf.Cos(u2), s2 * Mathf.Sin(u3), s2 * Mathf.Cos(u3));
            }
        }
    }
}
