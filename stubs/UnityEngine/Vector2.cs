// Stand-in for the Unity engine's Vector2.
using System;

namespace UnityEngine
{
    /// <summary>2D vector with Unity's semantics; converts implicitly to and from Vector3 (z dropped / set to 0).</summary>
    public partial struct Vector2 : IEquatable<Vector2>
    {
        public const float kEpsilon = 0.00001f;

        public float x, y;

        public Vector2(float aX, float aY) { x = aX; y = aY; }

        public static Vector2 zero => new Vector2(0f, 0f);

        public float magnitude => (float)Math.Sqrt(x * x + y * y);

        public static float Distance(Vector2 aFrom, Vector2 aTo) => (aFrom - aTo).magnitude;

        public static Vector2 operator -(Vector2 aLeft, Vector2 aRight) => new Vector2(aLeft.x - aRight.x, aLeft.y - aRight.y);
        public static Vector2 operator /(Vector2 aVector, float aDivisor) => new Vector2(aVector.x / aDivisor, aVector.y / aDivisor);
        public static bool operator ==(Vector2 aLeft, Vector2 aRight) { float dx = aLeft.x - aRight.x, dy = aLeft.y - aRight.y; return dx * dx + dy * dy < kEpsilon * kEpsilon; }
        public static bool operator !=(Vector2 aLeft, Vector2 aRight) => !(aLeft == aRight);

        public static implicit operator Vector2(Vector3 aVector) => new Vector2(aVector.x, aVector.y);
        public static implicit operator Vector3(Vector2 aVector) => new Vector3(aVector.x, aVector.y, 0f);

        public bool Equals(Vector2 aOther) => x == aOther.x && y == aOther.y;
        public override bool Equals(object aOther) => aOther is Vector2 v && Equals(v);
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() << 2);
    }
}
