// Stand-in for the Unity engine's Color.
namespace UnityEngine
{
    /// <summary>RGBA color with float components 0..1 (Unity semantics).</summary>
    public partial struct Color
    {
        public float r, g, b, a;

        public Color(float aR, float aG, float aB, float aA) { r = aR; g = aG; b = aB; a = aA; }
        public Color(float aR, float aG, float aB) : this(aR, aG, aB, 1f) { }

        public static Color red => new Color(1f, 0f, 0f, 1f);
        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color yellow => new Color(1f, 0.921568632f, 0.0156862754f, 1f);
    }
}
