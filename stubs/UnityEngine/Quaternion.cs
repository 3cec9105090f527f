// Stand-in for the Unity engine's Quaternion.
using System;

namespace UnityEngine
{
    /// <summary>Rotation quaternion with Unity's conventions: Euler angles in degrees applied Z, then X, then Y
    /// (q = Y * X * Z), eulerAngles in 0..360.</summary>
    public partial struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float aX, float aY, float aZ, float aW) { x = aX; y = aY; z = aZ; w = aW; }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        public Vector3 eulerAngles => ToEulerDegrees(this);

        public static Quaternion Normalize(Quaternion aRotation)
        {
            float mag = (float)Math.Sqrt(Dot(aRotation, aRotation));
            return mag < Mathf.Epsilon ? identity : new Quaternion(aRotation.x / mag, aRotation.y / mag, aRotation.z / mag, aRotation.w / mag);
        }

        public static float Dot(Quaternion aLeft, Quaternion aRight) => aLeft.x * aRight.x + aLeft.y * aRight.y + aLeft.z * aRight.z + aLeft.w * aRight.w;

        public static Quaternion Euler(float aX, float aY, float aZ)
        {
            double hx = aX * Math.PI / 360.0, hy = aY * Math.PI / 360.0, hz = aZ * Math.PI / 360.0;
            double sx = Math.Sin(hx), cx = Math.Cos(hx), sy = Math.Sin(hy), cy = Math.Cos(hy), sz = Math.Sin(hz), cz = Math.Cos(hz);
            return new Quaternion(
                (float)(cy * sx * cz + sy * cx * sz),
                (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz),
                (float)(cy * cx * cz + sy * sx * sz));
        }
        public static Quaternion Euler(Vector3 aEuler) => Euler(aEuler.x, aEuler.y, aEuler.z);

        static Vector3 ToEulerDegrees(Quaternion aRotation)
        {
            double qx = aRotation.x, qy = aRotation.y, qz = aRotation.z, qw = aRotation.w;
            double n = qx * qx + qy * qy + qz * qz + qw * qw;
            if (n < 1e-20) return Vector3.zero;
            double s = 2.0 / n;
            // Rotation matrix entries needed for R = Ry * Rx * Rz.
            double m02 = s * (qx * qz + qw * qy), m12 = s * (qy * qz - qw * qx), m22 = 1 - s * (qx * qx + qy * qy);
            double m10 = s * (qx * qy + qw * qz), m11 = 1 - s * (qx * qx + qz * qz);
            double m00 = 1 - s * (qy * qy + qz * qz), m20 = s * (qx * qz - qw * qy);
            double sinX = Math.Clamp(-m12, -1.0, 1.0);
            double ex = Math.Asin(sinX), ey, ez;
            if (Math.Abs(sinX) < 0.999999) { ey = Math.Atan2(m02, m22); ez = Math.Atan2(m10, m11); }
            else { ey = Math.Atan2(-m20, m00); ez = 0.0; } // gimbal lock: fold Z into Y
            const double r2d = 180.0 / Math.PI;
            return new Vector3(MakePositive(ex * r2d), MakePositive(ey * r2d), MakePositive(ez * r2d));
        }
        // Same flip thresholds as Unity: tiny negative values (> -0.0057 deg) stay as they are instead of becoming ~360.
        static float MakePositive(double aDegrees)
        {
            const double neg = -0.0001 * 180.0 / Math.PI, pos = 360.0 + neg;
            if (aDegrees < neg) aDegrees += 360.0; else if (aDegrees > pos) aDegrees -= 360.0;
            return (float)(aDegrees + 0.0); // + 0.0 turns -0 into 0
        }

        public static Quaternion AngleAxis(float aAngle, Vector3 aAxis)
        {
            float m = aAxis.magnitude;
            if (m < Vector3.kEpsilon) return identity;
            double h = aAngle * Math.PI / 360.0, s = Math.Sin(h) / m;
            return new Quaternion((float)(aAxis.x * s), (float)(aAxis.y * s), (float)(aAxis.z * s), (float)Math.Cos(h));
        }

        public static Quaternion LookRotation(Vector3 aForward, Vector3 aUpwards)
        {
            Vector3 f = aForward.normalized;
            if (f == Vector3.zero) return identity; // Unity logs "Look rotation viewing vector is zero"
            Vector3 r = Vector3.Cross(aUpwards, f);
            if (r.sqrMagnitude < 1e-12f) return FromToRotation(Vector3.forward, f); // up parallel to forward
            r = r.normalized;
            Vector3 u = Vector3.Cross(f, r);
            return FromBasis(r, u, f);
        }

        // Columns of the rotation matrix are the rotated right, up and forward axes.
        static Quaternion FromBasis(Vector3 aRight, Vector3 aUp, Vector3 aForward)
        {
            double m00 = aRight.x, m10 = aRight.y, m20 = aRight.z, m01 = aUp.x, m11 = aUp.y, m21 = aUp.z, m02 = aForward.x, m12 = aForward.y, m22 = aForward.z;
            double tr = m00 + m11 + m22, qx, qy, qz, qw;
            if (tr > 0) { double s = Math.Sqrt(tr + 1.0) * 2; qw = 0.25 * s; qx = (m21 - m12) / s; qy = (m02 - m20) / s; qz = (m10 - m01) / s; }
            else if (m00 > m11 && m00 > m22) { double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2; qw = (m21 - m12) / s; qx = 0.25 * s; qy = (m01 + m10) / s; qz = (m02 + m20) / s; }
            else if (m11 > m22) { double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2; qw = (m02 - m20) / s; qx = (m01 + m10) / s; qy = 0.25 * s; qz = (m12 + m21) / s; }
            else { double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2; qw = (m10 - m01) / s; qx = (m02 + m20) / s; qy = (m12 + m21) / s; qz = 0.25 * s; }
            return Normalize(new Quaternion((float)qx, (float)qy, (float)qz, (float)qw));
        }

        public static Quaternion FromToRotation(Vector3 aFromDirection, Vector3 aToDirection)
        {
            Vector3 a = aFromDirection.normalized, b = aToDirection.normalized;
            if (a == Vector3.zero || b == Vector3.zero) return identity;
            float d = Vector3.Dot(a, b);
            if (d > 1f - 1e-6f) return identity;
            if (d < -1f + 1e-6f)
            {
                Vector3 axis = Vector3.Cross(Vector3.right, a);
                if (axis.sqrMagnitude < 1e-6f) axis = Vector3.Cross(Vector3.up, a);
                return AngleAxis(180f, axis);
            }
            return AngleAxis(Vector3.Angle(a, b), Vector3.Cross(a, b));
        }

        public static Quaternion Inverse(Quaternion aRotation)
        {
            float n = Dot(aRotation, aRotation);
            if (n < Mathf.Epsilon) return aRotation;
            return new Quaternion(-aRotation.x / n, -aRotation.y / n, -aRotation.z / n, aRotation.w / n);
        }

        public static Quaternion operator *(Quaternion aLeft, Quaternion aRight) => new Quaternion(
            aLeft.w * aRight.x + aLeft.x * aRight.w + aLeft.y * aRight.z - aLeft.z * aRight.y,
            aLeft.w * aRight.y + aLeft.y * aRight.w + aLeft.z * aRight.x - aLeft.x * aRight.z,
            aLeft.w * aRight.z + aLeft.z * aRight.w + aLeft.x * aRight.y - aLeft.y * aRight.x,
            aLeft.w * aRight.w - aLeft.x * aRight.x - aLeft.y * aRight.y - aLeft.z * aRight.z);

        public static Vector3 operator *(Quaternion aRotation, Vector3 aPoint)
        {
            float x2 = aRotation.x * 2f, y2 = aRotation.y * 2f, z2 = aRotation.z * 2f;
            float xx = aRotation.x * x2, yy = aRotation.y * y2, zz = aRotation.z * z2, xy = aRotation.x * y2, xz = aRotation.x * z2, yz = aRotation.y * z2;
            float wx = aRotation.w * x2, wy = aRotation.w * y2, wz = aRotation.w * z2;
            return new Vector3(
                (1f - (yy + zz)) * aPoint.x + (xy - wz) * aPoint.y + (xz + wy) * aPoint.z,
                (xy + wz) * aPoint.x + (1f - (xx + zz)) * aPoint.y + (yz - wx) * aPoint.z,
                (xz - wy) * aPoint.x + (yz + wx) * aPoint.y + (1f - (xx + yy)) * aPoint.z);
        }
    }
}
