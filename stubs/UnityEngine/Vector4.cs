// Stand-in for the Unity engine's Vector4.
namespace UnityEngine
{
    /// <summary>4D vector: four floats x, y, z, w.</summary>
    public partial struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float aX, float aY, float aZ, float aW) { x = aX; y = aY; z = aZ; w = aW; }
    }
}
