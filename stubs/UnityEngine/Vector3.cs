// Stand-in for the Unity engine's Vector3.
using System;

namespace UnityEngine
{
    /// <summary>3D vector with Unity's semantics (approximate ==, clamped Slerp).</summary>
    public partial struct Vector3 : IEquatable<Vector3>
    {
        public const float kEpsilon = 0.00001f;
        public const float kEpsilonNormalSqrt = 1e-15f;

        public float x, y, z;

        public Vector3(float aX, float aY, float aZ) { x = aX; y = aY; z = aZ; }
        public Vector3(float aX, float aY) { x = aX; y = aY; z = 0f; }

        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 one => new Vector3(1f, 1f, 1f);
        public static Vector3 up => new Vector3(0f, 1f, 0f);
        public static Vector3 right => new Vector3(1f, 0f, 0f);
        public static Vector3 forward => new Vector3(0f, 0f, 1f);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public float sqrMagnitude => x * x + y * y + z * z;
        public Vector3 normalized => Normalize(this);

        public static Vector3 Normalize(Vector3 aValue) { float m = aValue.magnitude; return m > kEpsilon ? aValue / m : zero; }
        public static float Dot(Vector3 aLeft, Vector3 aRight) => aLeft.x * aRight.x + aLeft.y * aRight.y + aLeft.z * aRight.z;
        public static Vector3 Cross(Vector3 aLeft, Vector3 aRight) => new Vector3(aLeft.y * aRight.z - aLeft.z * aRight.y, aLeft.z * aRight.x - aLeft.x * aRight.z, aLeft.x * aRight.y - aLeft.y * aRight.x);
        public static float Distance(Vector3 aFrom, Vector3 aTo) => (aFrom - aTo).magnitude;
        public static Vector3 Scale(Vector3 aLeft, Vector3 aRight) => new Vector3(aLeft.x * aRight.x, aLeft.y * aRight.y, aLeft.z * aRight.z);

        /// Unsigned angle in degrees, 0..180.
        public static float Angle(Vector3 aFrom, Vector3 aTo)
        {
            float denom = (float)Math.Sqrt(aFrom.sqrMagnitude * aTo.sqrMagnitude);
            if (denom < kEpsilonNormalSqrt) return 0f;
            return (float)Math.Acos(Mathf.Clamp(Dot(aFrom, aTo) / denom, -1f, 1f)) * Mathf.Rad2Deg;
        }

        public static Vector3 LerpUnclamped(Vector3 aFrom, Vector3 aTo, float aT) => new Vector3(aFrom.x + (aTo.x - aFrom.x) * aT, aFrom.y + (aTo.y - aFrom.y) * aT, aFrom.z + (aTo.z - aFrom.z) * aT);
        public static Vector3 Slerp(Vector3 aFrom, Vector3 aTo, float aT) => SlerpUnclamped(aFrom, aTo, Mathf.Clamp01(aT));

        /// Rotates the direction of aFrom towards aTo by aT of the angle between them, and lerps the magnitude (like Unity's native Slerp).
        public static Vector3 SlerpUnclamped(Vector3 aFrom, Vector3 aTo, float aT)
        {
            float ma = aFrom.magnitude, mb = aTo.magnitude;
            if (ma < kEpsilon || mb < kEpsilon) return LerpUnclamped(aFrom, aTo, aT);
            float mag = ma + (mb - ma) * aT;
            float dot = Dot(aFrom, aTo) / (ma * mb);
            if (dot > 1f - kEpsilon) return LerpUnclamped(aFrom, aTo, aT);
            Vector3 an = aFrom / ma;
            Vector3 axis; float angle;
            if (dot < -1f + kEpsilon) { axis = OrthoNormalVectorFast(an); angle = Mathf.PI * aT; }
            else { axis = Normalize(Cross(aFrom, aTo)); angle = (float)Math.Acos(dot) * aT; }
            return Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * an * mag;
        }

        static Vector3 OrthoNormalVectorFast(Vector3 aNormal)
        {
            if (Math.Abs(aNormal.z) > 0.70710678f) { float k = 1f / (float)Math.Sqrt(aNormal.y * aNormal.y + aNormal.z * aNormal.z); return new Vector3(0f, -aNormal.z * k, aNormal.y * k); }
            else { float k = 1f / (float)Math.Sqrt(aNormal.x * aNormal.x + aNormal.y * aNormal.y); return new Vector3(-aNormal.y * k, aNormal.x * k, 0f); }
        }

        public static Vector3 operator +(Vector3 aLeft, Vector3 aRight) => new Vector3(aLeft.x + aRight.x, aLeft.y + aRight.y, aLeft.z + aRight.z);
        public static Vector3 operator -(Vector3 aLeft, Vector3 aRight) => new Vector3(aLeft.x - aRight.x, aLeft.y - aRight.y, aLeft.z - aRight.z);
        public static Vector3 operator -(Vector3 aVector) => new Vector3(-aVector.x, -aVector.y, -aVector.z);
        public static Vector3 operator *(Vector3 aVector, float aScale) => new Vector3(aVector.x * aScale, aVector.y * aScale, aVector.z * aScale);
        public static Vector3 operator /(Vector3 aVector, float aDivisor) => new Vector3(aVector.x / aDivisor, aVector.y / aDivisor, aVector.z / aDivisor);
        public static bool operator ==(Vector3 aLeft, Vector3 aRight) { float dx = aLeft.x - aRight.x, dy = aLeft.y - aRight.y, dz = aLeft.z - aRight.z; return dx * dx + dy * dy + dz * dz < kEpsilon * kEpsilon; }
        public static bool operator !=(Vector3 aLeft, Vector3 aRight) => !(aLeft == aRight);

        public bool Equals(Vector3 aOther) => x == aOther.x && y == aOther.y && z == aOther.z;
        public override bool Equals(object aOther) => aOther is Vector3 v && Equals(v);
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
    }
}
